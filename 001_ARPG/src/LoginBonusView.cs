/*
 * Builds the login bonus view server call and decodes its reply. A caller gets a
 * LoginBonusViewRequest from Create, whose constructor hands RequestFactory and ResponseFactory to
 * the web layer as delegates. The request is a fieldless, session-bound ServerWebRequest to the
 * base URL plus "LoginBonusView.do". The reply is parsed into a new LoginBonusViewResponse by
 * stepping through a parse helper.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class LoginBonusViewResponse : ServerWebResponse {

    public SSvLoginBonus login_bonus_data;		//ログインボーナステーブル

    public LoginBonusViewResponse() : base() {

        // Pre-built so the table is never null before parsing; __type matches the command name
        // used by the request.
        this.login_bonus_data = new SSvLoginBonus();
        this.__type = "LoginBonusView";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_LoginBonusViewResponse(dictionary, this);
        
        while(true){
	        // The catch cannot wrap the yield in C#, so only MoveNext is guarded. A helper
	        // exception becomes stored state via SetException, and the enumeration simply ends.
	        try{
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

// ログインボーナス取得
public class LoginBonusViewRequest : ServerWebRequestFunctions {

    /// <summary>
    /// Private; Create is the only way in, and both factory delegates are set before any caller can
    /// use the object.
    /// </summary>
    private LoginBonusViewRequest() {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static LoginBonusViewRequest Create() {

    	return new LoginBonusViewRequest();
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        // The string concatenation adds no separator, so the base URL has to end with one.
        string urlCmd = stBaseURL + "LoginBonusView.do";
        WWWForm wwwf = new WWWForm();

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "LoginBonusView",
            funcs
        );

        // Session required, SIM server, POST flag off, and no form fields are sent.
        webRequest.sessionExist = true;
        webRequest.ServerType = SERVER_TYPE.SIM;
        webRequest.isHttpMethodPOST = false;

        return webRequest;
    }

    public ServerWebRequest RequestFactory(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs
    ) {

        // Falls back to NetworkContext.baseURL; RequestFactory_Common accepts any other base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new LoginBonusViewResponse();
    }
}
