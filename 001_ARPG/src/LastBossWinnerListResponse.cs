/*
 * Receives the LastBossWinnerList result as an array of SSvFriendData, which stays null until the
 * helper fills it; parse exceptions are stored through SetException instead of thrown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class LastBossWinnerListResponse : ServerWebResponse
{
	public SSvFriendData[] datas;

	public LastBossWinnerListResponse()
	{
		datas = null;
		__type = "LastBossWinnerList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_LastBossWinnerListResponse(dictionary, this);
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
			// The yield return sits outside the try because C# forbids it inside a try block that
			// has a catch.
			yield return en;
		}
	}
}
