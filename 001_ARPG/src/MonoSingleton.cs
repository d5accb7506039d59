/*
 * GetInstance creates a GameObject named after T, adds T and marks it to survive scene loads. This
 * happens on the first call, or again once the instance has been destroyed, since Unity's ==
 * treats destroyed objects as null. Exists checks without creating one.
 */
using UnityEngine;

/// <summary>
/// シーンを跨いで残るMonoBehaviourのシングルトン.
/// 初めて使われたときにGameObjectごと作る.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T s_instance = null;

	public static T GetInstance()
	{
		if (s_instance == null)
		{
			GameObject go = new GameObject(typeof(T).Name);
			s_instance = go.AddComponent<T>();
			Dorbetor.Scene.DontDestroyOnLoad(go);
		}
		return s_instance;
	}

	public static bool Exists()
	{
		return s_instance != null;
	}
}
