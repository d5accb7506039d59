/*
 * Holds the CpInfo result in buy and free, both zero until parsed; ParseResponse steps the
 * helper's parse and records any exception through SetException before stopping.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CpInfoResponse : ServerWebResponse
{
	public int buy;
	public int free;

	public CpInfoResponse()
	{
		buy = 0;
		free = 0;
		__type = "CpInfo";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_CpInfoResponse(dictionary, this);
		while(true)
		{
			try
			{
				if(en.MoveNext() == false)
				{
					break;
				}
			}
			catch(System.Exception ex)
			{
				this.SetException(ex);
				break;
			}
			yield return en;
		}
	}
}
