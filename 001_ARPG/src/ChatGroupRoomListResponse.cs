/*
 * Holds the chat room list returned by the server and fills it by stepping
 * ServerResponseParseHelper's parse enumerator one step at a time, passing any exception to
 * SetException instead of letting it escape.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// チャットルーム一覧取得
// 
//====================================================================================

[System.Serializable]
public class ChatGroupRoomListResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public SSvChatThread[] chat_thread_list;
		
	public ChatGroupRoomListResponse()
	{
		// Stays null until the parse helper assigns it, so readers must check for null after a
		// failed parse.
		chat_thread_list = null;
		__type = "ChatGroupRoomList";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_ChatGroupRoomListResponse(dictionary, this);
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
