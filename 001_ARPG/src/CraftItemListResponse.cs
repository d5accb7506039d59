/*
 * Receives the craftable item list into itemdat. Unlike the other craft replies, this field starts
 * null rather than empty, so readers must check for null before indexing. Parse errors go to
 * SetException and end the loop.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CraftItemListResponse : ServerWebResponse
{
	
	public SSvGameDataFactoryItem[] itemdat = null;		// アイテムデータ

	public CraftItemListResponse()
	{
		itemdat = null;

		__type = "CraftItemList";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_CraftItemListResponse(dictionary, this);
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
