using System;
using UnityEngine;
/// <summary>
/// Description  引換ｼｮｯﾌﾟﾒﾆｭｰ一覧の取得 ShopMenuList.do
/// Argument     なし
/// Button       通常報酬交換ｼｮｯﾌﾟﾎﾞﾀﾝ ｷﾞﾙﾄﾞ交換ｼｮｯﾌﾟﾎﾞﾀﾝ GREE交換ｼｮｯﾌﾟﾎﾞﾀﾝ ｲﾍﾞﾝﾄ交換ｼｮｯﾌﾟﾎﾞﾀﾝ
/// Screen       各引換ｼｮｯﾌﾟ画面
/// </summary>
public class ShopMenuListRequest : ServerWebRequestFunctions {
	private ShopMenuListRequest() {
		// Set the Request and Response Factory Delegate methods in the 
		// base class.
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		
	}

	// Create a "factory" that returns a new version. This allows the calling 
	// method to hide the implementation of the class.
	public static ShopMenuListRequest Create() {
		return new ShopMenuListRequest();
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
		url = stBaseURL + "ShopMenuList.do";
		wwwForm = new WWWForm();
		ServerWebRequest srvwebreq = new ServerWebRequest(url, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ShopMenuList", funcs);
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
		return new ShopMenuListResponse();
	}
}
