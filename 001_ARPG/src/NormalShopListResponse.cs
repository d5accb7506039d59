using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  通常ｼｮｯﾌﾟｱｲﾃﾑ一覧の取得
/// </summary>
[System.Serializable]
public class NormalShopListResponse : ServerWebResponse {
	public SSvShopData	shop_data;
	
	public NormalShopListResponse () {
		//	Type
		this.shop_data	= new SSvShopData ();
		this.__type	= "NormalShopList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_NormalShopListResponse(dictionary, this);
		
		while (true) {
			try {
				if (!en.MoveNext()) {
					break;
				}
			}
			catch(System.Exception ex) {
				// Let the Lookup function what the nature of the exception was.
				this.SetException(ex);
				break;
			}
			yield return en;
		}
	}
}
