/*
 * Receives a craft cancel reply into dat, which starts as an empty object so it is never null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CraftItemCancelResponse : ServerWebResponse
{
	public SSvPlayerDataFactory dat	;	// プレイヤー工房データ

	public CraftItemCancelResponse()
	{
		dat	= new SSvPlayerDataFactory();

		__type = "CraftItemCancel";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_CraftItemCancelResponse(dictionary, this);
		while(true)
		{
			// Only MoveNext sits inside the try, because C# does not allow a yield return inside a
			// try block that has a catch clause.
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
