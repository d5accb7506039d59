/*
 * Receives workshop parameters into factory_param rather than dat, starting from an empty
 * SSvPlayerDataFactory so the field is never null. It has no Serializable attribute, and a helper
 * exception ends parsing through SetException.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CraftParamResponse : ServerWebResponse
{
	public SSvPlayerDataFactory factory_param	;	// 工房データ

	public CraftParamResponse()
	{
		factory_param	= new SSvPlayerDataFactory();

		__type = "CraftParam";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_CraftParamResponse(dictionary, this);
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
