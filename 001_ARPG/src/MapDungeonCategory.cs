/*
 * Shows the rooms that are open for joining as a vertical list of prefab rows, each tagged with
 * its DungeonJoin. Choosing a row starts that dungeon in JOIN mode with the room's ticket id. Each
 * SetData call destroys the previous rows and clears the selection before building new ones.
 */
using UnityEngine;
using System.Collections.Generic;

// 参加募集中のダンジョンの一覧 (じゅんびちゅう).
public class MapDungeonCategory : MonoBehaviour
{
	// 行の表示間隔
	private readonly float FRAME_POS_SPAN = -120.0f;

	public GameObject m_prefab;

	private List<GameObject> m_frames = new List<GameObject>();
	private Quest.DungeonJoin m_selected = null;

	// 選んだ募集
	public Quest.DungeonJoin selected
	{
		get { return m_selected; }
	}

	public void SetData(List<Quest.DungeonJoin> _joins)
	{
		for (int i = 0; i < m_frames.Count; ++i)
		{
			// Object.Destroy takes effect at the end of the frame, but the list is cleared at once
			// so no old entry is reused.
			Object.Destroy(m_frames[i]);
		}
		m_frames.Clear();
		m_selected = null;

		for (int i = 0; i < _joins.Count; ++i)
		{
			Quest.DungeonJoin join = _joins[i];
			GameObject go = Object.Instantiate(m_prefab) as GameObject;
			go.name = "Join" + i;
			go.transform.parent = transform;
			// Rows are spaced 120 units downward: the third row (i = 2) sits at y = -240.
			go.transform.localPosition = new Vector3(0.0f, FRAME_POS_SPAN * i, 0.0f);
			go.SetActive(true);

			MapDungeonFrameTarget target = go.GetComponent<MapDungeonFrameTarget>();
			// Unlike the dungeon list, the join record is passed along so the row can hand it back
			// on selection.
			target.Set(gameObject, join.dungeon, join);
			target.stpCheck = true;
			go.transform.SafeFind("Title").GetSafeComponent<UILabel>().text = join.actorName + " : " + join.dungeon.title;
			go.transform.SafeFind("Stp").GetSafeComponent<UILabel>().text = "STP " + join.dungeon.stp;
			m_frames.Add(go);
		}
	}

	// 行で決定した募集: そのルームに参加する.
	public void SetSelected(Quest.DungeonJoin _join)
	{
		m_selected = _join;
		Dorbetor.Log.i(name + ": selected ticket " + _join.ticketId);
		// The room's ticket id is passed so the quest joins that specific room.
		MapController.StartQuest(_join.dungeon, Matching.ConnectType.JOIN, _join.ticketId);
	}
}
