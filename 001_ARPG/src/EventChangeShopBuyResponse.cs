using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  引換ｼｮｯﾌﾟｱｲﾃﾑ購入
/// </summary>
[System.Serializable]
public class EventChangeShopBuyResponse : ServerWebResponse {
	public SSvRewardData[]	reward_data_list;
	
	public EventChangeShopBuyResponse () {
		//	Type
		this.reward_data_list =	null;
		this.__type	= "EventChangeShopBuy";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_EventChangeShopBuyResponse(dictionary, this);
		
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
