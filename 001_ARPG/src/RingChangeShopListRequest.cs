using System;
using UnityEngine;
/// <summary>
/// Description  引換ｼｮｯﾌﾟｱｲﾃﾑ一覧の取得 RingChangeShopList.do
/// Argument     なし
/// Button       引換ｼｮｯﾌﾟﾒﾆｭｰ
/// </summary>
public class RingChangeShopListRequest : ServerWebRequestFunctions {
	private RingChangeShopListRequest() {
		// Set the Request and Response Factory Delegate methods in the 
		// base class.
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		
	}

	// Create a "factory" that returns a new version. This allows the calling 
	// method to hide the implementation of the class.
	public static RingChangeShopListRequest Create() {
		return new RingChangeShopListRequest();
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
		url = stBaseURL + "RingChangeShopList.do";
		wwwForm = new WWWForm();
		ServerWebRequest srvwebreq = new ServerWebRequest(url, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "RingChangeShopList", funcs);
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
		return new RingChangeShopListResponse();
	}
}
