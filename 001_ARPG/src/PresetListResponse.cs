/*
 * Receives the PresetList reply as a string array, left null until ServerResponseParseHelper's
 * parser writes into it; a parser exception is recorded with SetException and stops the
 * enumeration.
 */
using System.Collections.Generic;

[System.Serializable]
public class PresetListResponse : ServerWebResponse
{
	public string[] datas;

	public PresetListResponse()
	{
		datas = null;
		__type = "PresetList";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_PresetListResponse(dictionary, this);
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
