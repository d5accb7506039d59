using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  引換ｼｮｯﾌﾟｱｲﾃﾑ購入
/// </summary>
[System.Serializable]
public class RingChangeShopBuyResponse : ServerWebResponse {
	public SSvRewardData[]	reward_data_list;
	
	public RingChangeShopBuyResponse () {
		//	Type
		this.reward_data_list =	null;
		this.__type	= "RingChangeShopBuy";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_RingChangeShopBuyResponse(dictionary, this);
		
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
