/*
 * Builds the login bonus SP server call and decodes its reply. A caller gets a LoginBonusSPRequest
 * from Create. Its constructor registers RequestFactory and ResponseFactory as the delegates the
 * web layer invokes. The request then becomes a fieldless ServerWebRequest to the base URL plus
 * "LoginBonusSP.do", and the reply is parsed into a fresh LoginBonusSPResponse. LoginBonusResponse
 * holds a single bonus table and is not built by any factory here. Both reply types step through a
 * parse helper and store any exception on themselves instead of throwing it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class LoginBonusResponse : ServerWebResponse {

    public SSvLoginBonus login_bonus_data;		//ログインボーナステーブル

    public LoginBonusResponse() : base() {

        // Starts as an empty table object, so code that reads it finds an object rather than null
        // unless the parser replaces it.
        this.login_bonus_data = new SSvLoginBonus();
        this.__type = "LoginBonus";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_LoginBonusResponse(dictionary, this);
        
        while(true){
	        // Only MoveNext sits in the try, because C# does not allow a yield return inside a try
	        // block that has a catch clause. A helper exception is stored with SetException and
	        // ends the loop, so the caller sees a normal finish and must check the stored
	        // exception.
	        try{
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	// Each successful step yields the helper's enumerator object itself, not its Current
        	// value.
        	yield return en;
        }
    }
}

// ログインボーナス取得
public class LoginBonusSPRequest : ServerWebRequestFunctions {

    /// <summary>
    /// The constructor is private, so instances come only from Create. Wiring both delegates here
    /// leaves every instance ready for the web layer with no further setup.
    /// </summary>
    private LoginBonusSPRequest() {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static LoginBonusSPRequest Create() {

    	return new LoginBonusSPRequest();
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        // The command name is appended as-is, so stBaseURL needs its trailing separator already; a
        // base ending in "/" gives ".../LoginBonusSP.do".
        string urlCmd = stBaseURL + "LoginBonusSP.do";
        WWWForm wwwf = new WWWForm();

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "LoginBonusSP",
            funcs
        );

        // Requires an existing session, targets the SIM server type and clears the POST flag; the
        // form stays empty.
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

        // Uses the shared NetworkContext.baseURL; call RequestFactory_Common directly to aim at
        // another base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new LoginBonusSPResponse();
    }
}


// ログインボーナス取得 レスポンス
[System.Serializable]
public class LoginBonusSPResponse : ServerWebResponse {

    public SSvLoginBonusSp[]	login_bonus_sp_list;	//ログインボーナステーブル

    public LoginBonusSPResponse() : base() {

        // Unlike login_bonus_data above, this list starts null, so readers need a null check when
        // parsing leaves it unset.
        this.login_bonus_sp_list		= null;
        this.__type						= "LoginBonusSP";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_LoginBonusSPResponse(dictionary, this);
        
        while(true){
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
