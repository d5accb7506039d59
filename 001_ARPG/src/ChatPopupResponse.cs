/*
 * Holds a chat popup message and its timing values. They are filled by running
 * ServerResponseParseHelper's parse enumerator, which stops at the first exception and hands it to
 * SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// チャ ットポップアップメッセージ受け取り
// 
//====================================================================================

public class ChatPopupResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public Int64  tid;
	public Int64  time;
	public string msg;
	public Int64  reloadTime;
		
	public ChatPopupResponse()
	{
		// The zero and empty defaults stay whenever the helper leaves a field unset or parsing
		// stops early.
		tid        = 0;
		time       = 0;
		msg        = string.Empty;
		reloadTime = 0;
		
		__type = "ChatPopup";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_ChatPopupResponse(dictionary, this);
		while (true)
		{
			try { if (!erResp.MoveNext()) break; }
			catch(System.Exception e) {
				SetException(e); break;
			}
			// Each step yields the helper's enumerator itself, not its Current value.
			yield return erResp;
		}
	}
}
