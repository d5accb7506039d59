/*
 * Receives the chat room array and an integer black list from the start-chat reply. Both are
 * filled by stepping ServerResponseParseHelper's enumerator, and any thrown exception goes to
 * SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Hashtable = System.Collections.Hashtable;

[System.Serializable]
public class ChatStartResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public SSvChatRoom[] room;
	public Int32[] black_list;
		
	public ChatStartResponse()
	{
		// Both arrays stay null until the helper assigns them, so callers must test for null.
		room = null;
		black_list = null;
		
		__type = "ChatStart";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_ChatStartResponse(dictionary, this);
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
