/*
 * Receives the account_id from the account transfer reply by stepping ServerResponseParseHelper's
 * enumerator. Any exception is handed to SetException instead of leaving the coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// 端末引継ぎ
// 
//====================================================================================

[System.Serializable]
public class CommonAccountTransferResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public string	account_id;
		
	public CommonAccountTransferResponse()
	{
		// Starts empty rather than null, so callers read an empty string if the helper never sets
		// it.
		account_id	 = string.Empty;
		__type = "CommonAccountTransfer" ;
	}

	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_CommonAccountTransferResponse(dictionary, this);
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
//EOF
