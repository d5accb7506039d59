using System;
using UnityEngine;
/// <summary>
/// Description  通常ｼｮｯﾌﾟｱｲﾃﾑ購入 NormalShopBuy.do
/// Argument     item_id
/// Button       OK
/// Screen       通常ｼｮｯﾌﾟ
/// </summary>
public class NormalShopBuyRequest : ServerWebRequestFunctions {
	public Int32 item_id;
	
	 
	private NormalShopBuyRequest(Int32 item_id) {
		// Set the Request and Response Factory Delegate methods in the 
		// base class.
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		
		this.item_id = item_id;
	}

	// Create a "factory" that returns a new version. This allows the calling 
	// method to hide the implementation of the class.
	public static NormalShopBuyRequest Create(Int32 item_id) {
		return new NormalShopBuyRequest(item_id);
	}
	
	public  ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate            rspDelegate,
		ServerResponseDelegate            rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions         funcs,
		string                            stBaseURL) {
		string url;
		WWWForm wwwForm;
		url = stBaseURL + "NormalShopBuy.do";
		wwwForm = new WWWForm();
		wwwForm.AddField("item_id", item_id.ToString());
		ServerWebRequest srvwebreq = new ServerWebRequest(url, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "NormalShopBuy", funcs);
		// Make sure you set any additional conditions here.
		
		srvwebreq.sessionExist = true;
		srvwebreq.ServerType = SERVER_TYPE.SIM;
		srvwebreq.isHttpMethodPOST = false;
		return srvwebreq;
	}
	
	// Default happy path.
	public  ServerWebRequest RequestFactory(
		ServerResponseDelegate            rspDelegate,
		ServerResponseDelegate            rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions         funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory() {
		return new NormalShopBuyResponse();
	}
}
