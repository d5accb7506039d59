/*
 * Shows an area's dungeons as a vertical list of prefab rows. Choosing a row starts that dungeon
 * as a single-player quest. Each SetData call destroys the previous rows and clears the selection
 * first.
 */
using UnityEngine;
using System.Collections.Generic;

// ダンジョンの一覧 (エリアのダンジョンを行 MapDungeonFrameTarget で並べる).
public class MapDungeonFrameList : MonoBehaviour
{
	// 行の表示間隔
	private readonly float FRAME_POS_SPAN = -120.0f;

	public GameObject m_prefab;

	private List<GameObject> m_frames = new List<GameObject>();
	private Quest.Dungeon m_selected = null;

	// 選んだダンジョン
	public Quest.Dungeon selected
	{
		get { return m_selected; }
	}

	public void SetData(List<Quest.Dungeon> _dungeons)
	{
		for (int i = 0; i < m_frames.Count; ++i)
		{
			// Object.Destroy is deferred to the end of the frame; the list is emptied now so later
			// calls start clean.
			Object.Destroy(m_frames[i]);
		}
		m_frames.Clear();
		m_selected = null;

		for (int i = 0; i < _dungeons.Count; ++i)
		{
			Quest.Dungeon dungeon = _dungeons[i];
			GameObject go = Object.Instantiate(m_prefab) as GameObject;
			go.name = "Dungeon" + i;
			go.transform.parent = transform;
			// Each row is 120 units below the previous one; for example, i = 3 gives y = -360.
			go.transform.localPosition = new Vector3(0.0f, FRAME_POS_SPAN * i, 0.0f);
			go.SetActive(true);

			MapDungeonFrameTarget target = go.GetComponent<MapDungeonFrameTarget>();
			// A null join marks the row as a plain dungeon, not a join room.
			target.Set(gameObject, dungeon, null);
			target.stpCheck = true;
			go.transform.SafeFind("Title").GetSafeComponent<UILabel>().text = dungeon.title;
			go.transform.SafeFind("Stp").GetSafeComponent<UILabel>().text = "STP " + dungeon.stp;
			m_frames.Add(go);
		}
	}

	// 行で決定したダンジョン: ひとりで遊ぶ.
	public void SetSelected(Quest.Dungeon _dungeon, bool _isJoin)
	{
		m_selected = _dungeon;
		// _isJoin only changes the log text; the quest always starts as SINGLE.
		Dorbetor.Log.i(name + ": selected dungeon " + _dungeon.stdId + (_isJoin ? " (join)" : string.Empty));
		// Single play uses no ticket, so 0 is passed.
		MapController.StartQuest(_dungeon, Matching.ConnectType.SINGLE, 0);
	}
}
