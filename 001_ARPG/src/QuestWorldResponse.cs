/*
 * Receives the QuestWorld reply into world_data_list, null until ServerResponseParseHelper's
 * parser assigns it; ParseResponse advances that parser one step per yield and ends at its last
 * step or first exception.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestWorldResponse : ServerWebResponse
{
	public SSvQuestWorld[] world_data_list;

	public QuestWorldResponse()
	{
		world_data_list = null;
		__type = "QuestWorld";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestWorldResponse(dictionary, this);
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
