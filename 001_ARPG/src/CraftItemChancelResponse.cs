/*
 * Same shape as CraftItemCancelResponse under the Chancel spelling, with its own parse helper and
 * type tag and no Serializable attribute. dat starts empty, and a helper exception is handed to
 * SetException and stops the loop.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CraftItemChancelResponse : ServerWebResponse
{
	public SSvPlayerDataFactory dat	;	// プレイヤー工房データ

	public CraftItemChancelResponse()
	{
		dat	= new SSvPlayerDataFactory();

		__type = "CraftItemChancel";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_CraftItemChancelResponse(dictionary, this);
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
