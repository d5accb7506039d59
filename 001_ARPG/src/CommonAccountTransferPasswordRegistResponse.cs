/*
 * Receives the limit_time value from the password-registration reply by stepping
 * ServerResponseParseHelper's enumerator. If a step throws, parsing stops and the exception is
 * passed to SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================================================================================
// 
// 引き継ぎ（電話番号認証）
// 
//====================================================================================

[System.Serializable]
public class CommonAccountTransferPasswordRegistResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public Int64 limit_time;
	
	public CommonAccountTransferPasswordRegistResponse()
	{
		// Zero stays if the helper never assigns limit_time, for example when parsing stops on an
		// exception, so a zero cannot be told apart from a missing value.
		limit_time = 0;
		
		__type = "CommonAccountTransferPasswordRegist";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_CommonAccountTransferPasswordRegistResponse(dictionary, this);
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
