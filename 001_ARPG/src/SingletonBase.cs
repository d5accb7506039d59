/*
 * Keeps one instance per Type: the first component to wake becomes Instance and persists across
 * scene loads, while later ones destroy their own GameObject.
 */
using UnityEngine;

public class SingletonBase<Type> : MonoBehaviour
	where Type : MonoBehaviour {
	private static Type s_Instance;

	public static Type Instance {
		get {
			return s_Instance;
		}
	}

	void Awake() {
		if ( s_Instance != null ) {
			Destroy( gameObject );
			return;
		}
		
		s_Instance = this as Type;

		if ( s_Instance == null ) {
			Destroy( gameObject );
			return;
		}
		
		OnSingletonAwake();
		
		DontDestroyOnLoad( gameObject );
	}
	
	void OnDestroy() {
		// Only the registered instance clears the slot, so destroying a rejected duplicate leaves
		// Instance intact.
		if ( s_Instance == this as Type ) {
			s_Instance = default(Type);
			OnSingletonDestroy();
		}
	}
	
	virtual protected void OnSingletonAwake() {
	}
	
	virtual protected void OnSingletonDestroy() {
	}
}
