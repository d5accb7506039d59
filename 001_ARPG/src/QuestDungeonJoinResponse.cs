/*
 * Receives the QuestDungeonJoin reply as an array of SSvQuestDungeonJoin, null until
 * ServerResponseParseHelper's parser assigns it; ParseResponse steps that parser and stops at the
 * first exception, which it records with SetException.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestDungeonJoinResponse : ServerWebResponse
{
	public SSvQuestDungeonJoin[] dungeon_join_data_list;

	public QuestDungeonJoinResponse()
	{
		dungeon_join_data_list = null;
		__type = "QuestDungeonJoin";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestDungeonJoinResponse(dictionary, this);
		while (true)
		{
			try
			{
				if (!enumerator.MoveNext())
				{
					break;
				}
			}
			catch (System.Exception ex)
			{
				SetException(ex);
				break;
			}
			yield return enumerator;
		}
	}
}
