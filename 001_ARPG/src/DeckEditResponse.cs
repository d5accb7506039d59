/*
 * Receives the deck save result as a single int. is_success defaults to 0, which the field's own
 * code table treats as success, so a reply the helper never fills reads as success.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class DeckEditResponse : ServerWebResponse
{
	public int is_success = 0                      ;	//成功可否(0：成功/以外エラーコード)

	public DeckEditResponse()
	{
		is_success = 0;

		__type = "DeckEdit";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_DeckEditResponse(dictionary, this);
		while(true)
		{
			try
			{
				if (e.MoveNext() == false)
				{ break; }
			}
			catch(Exception exception)
			{
				Exception error = exception;
				SetException (error);
				break;
			}
			yield return e;
		}
	}
}
