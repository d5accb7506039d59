/*
 * Holds the fields of an OpenLockedTresureBox reply, which ParseResponse fills by stepping
 * ServerResponseParseHelper's parser for this type over the dictionary.
 */
using System.Collections.Generic;

[System.Serializable]
public class OpenLockedTresureBoxResponse : ServerWebResponse
{
	public SSvRewardData value;

	public int cost_item_id;

	public int cost_value;

	public int item_boost;

	public OpenLockedTresureBoxResponse()
	{
		value = new SSvRewardData();
		cost_item_id = 0;
		cost_value = 0;
		item_boost = 0;
		__type = "OpenLockedTresureBox";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_OpenLockedTresureBoxResponse(dictionary, this);
		while (true)
		{
			try
			{
				// MoveNext is tried on its own because C# forbids yield return inside a try that
				// has a catch; a thrown exception goes to SetException and ends parsing.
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
