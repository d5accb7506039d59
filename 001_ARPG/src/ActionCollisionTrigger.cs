/*
 * Passes Unity's trigger enter, exit and stay events on its GameObject to at most one callback per
 * event, and rewinds any attached Animation each time the object is enabled.
 */
using UnityEngine;

public class ActionCollisionTrigger: MonoBehaviour
{
	public delegate void Callback( Collider col );

	/// <summary>
	/// 登録できるイベント達（設定の仕方ちょっとばえ）
	/// </summary>
	public enum Event
	{
		Enter = 0,  // OnTriggerEnter
		Exit,       // OnTriggerExit
		Stay,       // OnTriggerStay

		NUM,
	}

	/// <summary>
	/// Indexed by Event, with NUM as the size; setCallback replaces any earlier callback for that
	/// event.
	/// </summary>
	Callback[] callback = new Callback[ (int)Event.NUM ];
	public void setCallback( Callback func, Event ev = Event.Enter )
	{
		callback[ (int)ev ] = func;
	}

	/// <summary>
	/// アニメーションの再生時間を０にする。
	/// </summary>
	void OnEnable()
	{
		if( GetComponent<Animation>() == null ) {
			return;
		}
		foreach(AnimationState state in GetComponent<Animation>()){
			state.time=0;
		}
	}

	void Awake()
	{

	}

	void OnDestroy()
	{

	}

	void OnTriggerEnter(Collider c)
	{
		Callback func = callback[ (int)Event.Enter ];
		// Events with no callback set are ignored.
		if( func != null ) {
			func(c);
		}
	}

	void OnTriggerExit(Collider c)
	{
		Callback func = callback[ (int)Event.Exit ];
		if( func != null ) {
			func(c);
		}
	}

	void OnTriggerStay(Collider c)
	{
		Callback func = callback[ (int)Event.Stay ];
		if( func != null ) {
			func(c);
		}
	}
}
