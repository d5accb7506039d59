/*
 * Receives the QuestDungeon reply into dungeon_data_list, null until ServerResponseParseHelper's
 * parser assigns it; the same SSvQuestDungeon type is held singly by QuestDungeonStdIdResponse,
 * and parsing stops at the first exception.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestDungeonResponse : ServerWebResponse
{
	public SSvQuestDungeon[] dungeon_data_list;

	public QuestDungeonResponse()
	{
		dungeon_data_list = null;
		__type = "QuestDungeon";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestDungeonResponse(dictionary, this);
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
