/*
 * Receives the TutorialSave result into is_success, which stays 0 until the helper parses it;
 * __type matches the name the request passes to ServerWebRequest.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class TutorialSaveResponse : ServerWebResponse
{
	public int is_success;

	public TutorialSaveResponse()
	{
		is_success = 0;
		__type = "TutorialSave";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_TutorialSaveResponse(dictionary, this);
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
