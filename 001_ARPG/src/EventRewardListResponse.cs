using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  EVENT-POINT交換ｼｮｯﾌﾟ一覧の取得
/// </summary>
[System.Serializable]
public class EventRewardListResponse : ServerWebResponse {
	public SSvShopData	shop_data;
	
	public EventRewardListResponse () {
		//	Type
		this.shop_data	= new SSvShopData ();
		this.__type	= "EventRewardList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_EventRewardListResponse(dictionary, this);
		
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
