/*
 * Receives an array of chat records by stepping ServerResponseParseHelper's enumerator. Parsing
 * stops at the first exception, which is handed to SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// チャットメッセージ要求
// 
//====================================================================================

public class GetChatPostsResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public SSvChatRecord[] chat_record_list;
		
	public GetChatPostsResponse()
	{
		// Null until the helper assigns it; after a failed parse it may stay null, so check it
		// before iterating.
		chat_record_list = null;
		
		__type = "GetChatPosts";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_GetChatPostsResponse(dictionary, this);
		while (true)
		{
			try { if (!erResp.MoveNext()) break; }
			catch(System.Exception e) {
				SetException(e); break;
			}
			// Yields the helper's enumerator itself on each step.
			yield return erResp;
		}
	}
}
