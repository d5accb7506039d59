/*
 * Counts timer down by frame time and destroys its own GameObject at zero.
 */
using UnityEngine;

/// <summary>
/// timer 秒たったら自分を消す
/// </summary>
public class ActionTimerObject : MonoBehaviour
{
	public float timer;

	void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			Destroy(gameObject);
		}
	}
}
