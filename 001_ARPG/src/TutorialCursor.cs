/*
 * Keeps the most recently awakened instance in a static field for get, and clears it only when
 * that same instance is destroyed. Activate shows or hides the child whose name equals the ID's
 * name.
 */
using UnityEngine;

/// <summary>
/// チュートリアルの指カーソル（マップ、タイマーなどを指す）
/// </summary>
public class TutorialCursor : MonoBehaviour
{
	public enum ID
	{
		Map,
		Timer,
		Num,
	}

	static TutorialCursor instance;

	public static TutorialCursor get()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary>id のカーソルを出す／消す</summary>
	public void Activate(ID id, bool flg)
	{
		transform.Find(id.ToString()).gameObject.SetActive(flg);
	}
}
