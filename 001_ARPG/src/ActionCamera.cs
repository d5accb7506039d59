/*
 * A single camera that persists across scene loads, follows the player at a fixed offset and holds
 * the current lock-on target. LateUpdate drops a target that is dead or lacks ActionEnemy. It then
 * places the camera 8 units up and 8 units toward negative z from the followed object and looks at
 * it. Nothing moves until startPlayer is called. searchLockOn2 picks the nearest living enemy
 * within a given distance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 戦闘カメラ（プレイヤー追従、ロックオン、揺れ）
/// </summary>
public class ActionCamera : MonoBehaviour
{
	static ActionCamera instance;

	public static ActionCamera getInstance()
	{
		return instance;
	}

	Camera cam;
	GameObject player;
	ActionSettings.Input input_mode;
	float shake_time;
	Vector3 offset = new Vector3(0, 8, -8);

	/// <summary>ロックオン中の敵</summary>
	public GameObject lockonEnemy { get; set; }

	void Awake()
	{
		// The newest camera replaces the static reference; OnDestroy clears it only if it still
		// points to this camera.
		instance = this;
		Dorbetor.Scene.DontDestroyOnLoad(gameObject);
		cam = GetComponent<Camera>();
		if (cam == null)
		{
			cam = gameObject.AddComponent<Camera>();
		}
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public Camera getCamera()
	{
		return cam;
	}

	void LateUpdate()
	{
		if (lockonEnemy != null)
		{
			ActionEnemy e = lockonEnemy.GetComponent<ActionEnemy>();
			if (e == null || !e.isAlive())
			{
				lockonEnemy = null;
			}
		}
		if (player == null)
		{
			return;
		}
		// Because this runs in LateUpdate, the camera is placed after all Update calls of the
		// frame have moved things.
		transform.position = player.transform.position + offset;
		transform.LookAt(player.transform.position);
		if (shake_time > 0)
		{
			shake_time -= Time.deltaTime;
		}
	}

	/// <summary>プレイヤーを追う</summary>
	public void startPlayer(GameObject p)
	{
		player = p;
	}

	public void setInputMode(ActionSettings.Input mode)
	{
		input_mode = mode;
	}

	/// <summary>距離 dist 以内の一番近い敵をロックオン（いなければ外す）</summary>
	public void searchLockOn2(float dist, bool keep, int stage, bool near, bool mine)
	{
		// With keep set, an existing lock-on is left unchanged.
		if (player == null || (keep && lockonEnemy != null))
		{
			return;
		}
		GameObject best = null;
		// d0 starts at the limit and shrinks to each closer match, so an enemy at exactly dist is
		// skipped. With dist 10 and enemies at 12, 6 and 4, the enemy at 4 is chosen.
		float d0 = dist;
		List<ActionEnemy> list = ActionMain.getInstance().getEnemies(stage);
		foreach (ActionEnemy e in list)
		{
			float d = Vector3.Distance(player.transform.position, e.transform.position);
			if (e.isAlive() && d < d0)
			{
				d0 = d;
				best = e.gameObject;
			}
		}
		lockonEnemy = best;
	}

	public void requestLockon(GameObject enemy)
	{
		lockonEnemy = enemy;
	}

	public void clearLockon(bool force = false)
	{
		lockonEnemy = null;
	}

	public void lookWarpZone(bool flg)
	{
		if (flg)
		{
			lockonEnemy = null;
		}
	}

	/// <summary>揺らす（t 秒）</summary>
	public void Damaged(float t, int x, float t2, int y)
	{
		shake_time = Mathf.Max(t, t2);
	}

	/// <summary>画面座標を画面の高さ 1 の座標に</summary>
	public Vector2 screenTo2d(Vector3 pos)
	{
		float h = Screen.height > 0 ? Screen.height : 1;
		return new Vector2(pos.x / h, pos.y / h);
	}

	public void clear()
	{
		lockonEnemy = null;
	}
}
