/*
 * Accepts the reply to a chat unfair report. The class declares no data fields of its own, but
 * ParseResponse still steps ServerResponseParseHelper's enumerator and passes any exception to
 * SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// チャットアンフェア報告
// 
//====================================================================================

[System.Serializable]
public class ChatUnfairReportResponse : ServerWebResponse
{
	public ChatUnfairReportResponse()
	{
		
		// The constructor only sets the __type string, which matches the name the request passes
		// to ServerWebRequest.
		__type = "ChatUnfairReport";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_ChatUnfairReportResponse(dictionary, this);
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
