using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  引換ｼｮｯﾌﾟﾒﾆｭｰ一覧の取得
/// </summary>
[System.Serializable]
public class ShopMenuListResponse : ServerWebResponse {
	public SSvShopType[]	shop_menu;
	
	public ShopMenuListResponse () {
		//	Type
		this.shop_menu	= null;
		this.__type	= "ShopMenuList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_ShopMenuListResponse(dictionary, this);
		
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
