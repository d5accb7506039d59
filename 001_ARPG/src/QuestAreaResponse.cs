/*
 * Receives the QuestArea reply into area_data_list, which is null until
 * ServerResponseParseHelper's parser sets it; if that parser throws first, the list can still be
 * null while SetException holds the error.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestAreaResponse : ServerWebResponse
{
	public SSvQuestArea[] area_data_list;

	public QuestAreaResponse()
	{
		area_data_list = null;
		__type = "QuestArea";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestAreaResponse(dictionary, this);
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
