using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  ｷﾞﾙﾄﾞｼｮｯﾌﾟｱｲﾃﾑ購入
/// </summary>
[System.Serializable]
public class GuildShopBuyResponse : ServerWebResponse {
	public SSvRewardData[]	reward_data_list;
	
	public GuildShopBuyResponse () {
		//	Type
		this.reward_data_list =	null;
		this.__type	= "GuildShopBuy";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildShopBuyResponse(dictionary, this);
		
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
