/*
 * Receives the QuestEnd reply into end_data, which starts as an empty SSvQuestEnd rather than
 * null; ServerResponseParseHelper's parser writes into it and a thrown exception goes to
 * SetException.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestEndResponse : ServerWebResponse
{
	public SSvQuestEnd end_data;

	public QuestEndResponse()
	{
		end_data = new SSvQuestEnd();
		__type = "QuestEnd";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestEndResponse(dictionary, this);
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
