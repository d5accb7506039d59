/*
 * Receives new chat messages into new_message by stepping ServerResponseParseHelper's parse
 * enumerator and passing any failure to SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// チャ ット新着メッセージ受け取り
// 
//====================================================================================

[System.Serializable]
public class ChatNewMessageResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public SSvChatNewMessage new_message;
		
	public ChatNewMessageResponse()
	{
		// Unlike the array fields of the other responses, this starts as an empty object, so
		// new_message is not null even if the helper never replaces it.
		new_message = new SSvChatNewMessage();
		
		__type = "ChatNewMessage";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_ChatNewMessageResponse(dictionary, this);
		while (true)
		{
			// MoveNext sits alone in the try because C# does not allow yield return inside a try
			// block that has a catch clause.
			try { if (!erResp.MoveNext()) break; }
			catch(System.Exception e) {
				SetException(e); break;
			}
			yield return erResp;
		}
	}
}
