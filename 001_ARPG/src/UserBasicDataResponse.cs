/*
 * Receives the UserBasicData result into player_basic, which the constructor creates in advance so
 * it is non-null before parsing; failures during the helper's parse go to SetException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class UserBasicDataResponse : ServerWebResponse
{
	public SSvPlayerBasicData player_basic;

	public UserBasicDataResponse()
	{
		player_basic = new SSvPlayerBasicData();
		__type = "UserBasicData";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_UserBasicDataResponse(dictionary, this);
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
