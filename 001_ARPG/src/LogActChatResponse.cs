/*
 * Receives the integer is_success result of a LogActChat call by stepping
 * ServerResponseParseHelper's enumerator. Any exception is handed to SetException and parsing
 * stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Hashtable = System.Collections.Hashtable;

[System.Serializable]
public class LogActChatResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public int is_success;
		
	public LogActChatResponse()
	{
		// Zero remains if the helper never sets the field, so a failed parse reads the same as a
		// zero result.
		is_success = 0;
		
		__type = "LogActChat";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_LogActChatResponse(dictionary, this);
		while (true)
		{
			try { if (!erResp.MoveNext()) break; }
			catch(System.Exception e) {
				SetException(e); break;
			}
			yield return erResp;
		}
	}
}
