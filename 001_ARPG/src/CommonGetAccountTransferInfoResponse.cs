/*
 * Receives a transfer_id and its limit_time from the server by stepping
 * ServerResponseParseHelper's enumerator. Any exception is passed to SetException and parsing
 * stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CommonGetAccountTransferInfoResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public string transfer_id;
	public Int64 limit_time;
	
	public CommonGetAccountTransferInfoResponse()
	{
		// The empty and zero values remain when the helper does not assign a field or parsing ends
		// early.
		transfer_id = string.Empty;
		limit_time = 0;
		
		__type = "CommonGetAccountTransferInfo";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_CommonGetAccountTransferInfoResponse(dictionary, this);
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
