/*
 * Receives the QuestStart reply into the int is_success, which reads 0 until
 * ServerResponseParseHelper's parser sets it, so a 0 can also mean the parser threw before setting
 * it and SetException holds the error.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestStartResponse : ServerWebResponse
{
	public int is_success;

	public QuestStartResponse()
	{
		is_success = 0;
		__type = "QuestStart";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_QuestStartResponse(dictionary, this);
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
