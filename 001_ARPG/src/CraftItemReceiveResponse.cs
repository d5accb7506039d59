/*
 * Receives the reply to collecting crafted items. Its dat is an SSvPlayerDataCompleteFactory, not
 * the SSvPlayerDataFactory the other craft replies use, and starts as an empty object so it is
 * never null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CraftItemReceiveResponse : ServerWebResponse
{
	public SSvPlayerDataCompleteFactory dat	;	// プレイヤー工房データ

	public CraftItemReceiveResponse()
	{
		dat	= new SSvPlayerDataCompleteFactory();

		__type = "CraftItemReceive";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_CraftItemReceiveResponse(dictionary, this);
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
