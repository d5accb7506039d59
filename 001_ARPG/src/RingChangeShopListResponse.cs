using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  引換ｼｮｯﾌﾟｱｲﾃﾑ一覧の取得
/// </summary>
[System.Serializable]
public class RingChangeShopListResponse : ServerWebResponse {
	public SSvShopData	shop_data;
	
	public RingChangeShopListResponse () {
		//	Type
		this.shop_data	= new SSvShopData ();
		this.__type	= "RingChangeShopList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_RingChangeShopListResponse(dictionary, this);
		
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
