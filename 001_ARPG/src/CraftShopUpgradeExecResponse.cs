/*
 * Receives the workshop upgrade reply into dat, which starts as an empty SSvPlayerDataFactory and
 * so is never null. The parse loop steps the shared helper and turns any exception into
 * SetException.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CraftShopUpgradeExecResponse : ServerWebResponse
{
	public SSvPlayerDataFactory dat	;	// プレイヤー工房データ

	public CraftShopUpgradeExecResponse()
	{
		dat	= new SSvPlayerDataFactory();

		__type = "CraftShopUpgradeExec";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_CraftShopUpgradeExecResponse(dictionary, this);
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
