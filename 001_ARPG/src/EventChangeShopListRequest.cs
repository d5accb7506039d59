using System;
using UnityEngine;
/// <summary>
/// Description  引換ｼｮｯﾌﾟｱｲﾃﾑ一覧の取得 EventChangeShopList.do
/// Argument     event_id
/// Button       ｲﾍﾞﾝﾄ画面注目ｱｲﾃﾑ
/// Screen       ｲﾍﾞﾝﾄ交換ｼｮｯﾌﾟ
/// </summary>
public class EventChangeShopListRequest : ServerWebRequestFunctions {
	public Int32 event_id;
	
	 
	private EventChangeShopListRequest(Int32 event_id) {
		// Set the Request and Response Factory Delegate methods in the 
		// base class.
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		
		this.event_id = event_id;
	}

	// Create a "factory" that returns a new version. This allows the calling 
	// method to hide the implementation of the class.
	public static EventChangeShopListRequest Create(Int32 event_id) {
		return new EventChangeShopListRequest(event_id);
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
		url = stBaseURL + "EventChangeShopList.do";
		wwwForm = new WWWForm();
		wwwForm.AddField("event_id", event_id.ToString());
		ServerWebRequest srvwebreq = new ServerWebRequest(url, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "EventChangeShopList", funcs);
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
		return new EventChangeShopListResponse();
	}
}
