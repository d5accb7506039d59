/*
 * Receives the UserRecoverAp result into is_success, which is 0 until parsed; ParseResponse yields
 * once per successful helper step and stops at the first exception, recording it through
 * SetException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class UserRecoverApResponse : ServerWebResponse
{
	public int is_success;

	public UserRecoverApResponse()
	{
		is_success = 0;
		__type = "UserRecoverAp";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_UserRecoverApResponse(dictionary, this);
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
