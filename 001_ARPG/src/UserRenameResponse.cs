/*
 * Receives the UserRename result into is_success, which is 0 until parsed; ParseResponse drives
 * the helper's enumerator and turns any exception into SetException instead of letting it escape.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class UserRenameResponse : ServerWebResponse
{
	public int is_success;

	public UserRenameResponse()
	{
		is_success = 0;
		__type = "UserRename";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_UserRenameResponse(dictionary, this);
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
