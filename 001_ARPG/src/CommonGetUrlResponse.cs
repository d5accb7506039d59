/*
 * Receives several URLs, an asset bundle version, the ints line_tgt and line_log, and matching_key
 * in one reply. They are filled by stepping ServerResponseParseHelper's enumerator; an exception
 * stops parsing and goes to SetException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CommonGetUrlResponse : ServerWebResponse
{
	//--------------------------------
	// データクラス
	//--------------------------------
	public string asset_bundle_url;
	public string asset_bundle_ver;
	public string base_data_url;
	public string notice_url;
	public string help_url;
	public string chat_url;
	public int line_tgt;
	public int line_log;
	public string matching_key;
	
	public CommonGetUrlResponse()
	{
		// Every string starts empty and every int starts at zero, so any field the helper does not
		// set keeps that value.
		asset_bundle_url = string.Empty;
		asset_bundle_ver = string.Empty;
		base_data_url = string.Empty;
		notice_url = string.Empty;
		help_url = string.Empty;
		chat_url = string.Empty;
		line_tgt = 0;
		line_log = 0;
		matching_key = string.Empty;
		
		__type = "CommonGetUrl";
	}
	
	/// <summary>
    /// レスポンス項目取得処理 web.ServerResponseParseHelperにうつすと、UnityスクリプトリソースからJS系リソース化で、生成がうまくいきません。
    /// </summary>
	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		IEnumerator erResp = ServerResponseParseHelper.ParseClass_CommonGetUrlResponse(dictionary, this);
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
