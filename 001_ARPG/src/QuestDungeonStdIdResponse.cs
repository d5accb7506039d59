/*
 * Receives a single SSvQuestDungeon into dungeon_data, which starts as an empty object rather than
 * null, unlike the array in QuestDungeonResponse; ParseResponse steps ServerResponseParseHelper's
 * parser and records a thrown exception with SetException.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestDungeonStdIdResponse : ServerWebResponse
{
	public SSvQuestDungeon dungeon_data;

	public QuestDungeonStdIdResponse()
	{
		dungeon_data = new SSvQuestDungeon();
		__type = "QuestDungeonStdId";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestDungeonStdIdResponse(dictionary, this);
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
