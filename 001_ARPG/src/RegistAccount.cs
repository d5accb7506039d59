/*
 * Registers a new account and returns its account id. Create stores uuid, platform, mid and noah
 * on a RegistAccountRequest whose constructor registers its own factories as delegates.
 * RequestFactory sends all four values as form fields to commonURL plus "RegistAccount.do", with
 * the scheme forced to https and no session required. The reply is parsed into a
 * RegistAccountResponse holding the account id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class RegistAccountResponse : ServerWebResponse {

    public string account_id;	//アカウントID(HashUUID)

    public RegistAccountResponse() : base() {

        // Starts as an empty string, so an empty account_id after parsing means none was filled
        // in.
        this.account_id = string.Empty;
        this.__type = "RegistAccount";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_RegistAccountResponse(dictionary, this);
        
        while(true){
	        try{
		        // MoveNext alone is in the try, because C# disallows a yield inside a try with a
		        // catch. Errors are stored with SetException and end the loop, so callers must
		        // check it before trusting account_id.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class RegistAccountRequest : ServerWebRequestFunctions {
    public string uuid;
    public int platform;
    public string mid;
    public string noah;

    /// <summary>
    /// Private; Create is the only path, returning an instance with both delegates set and all four
    /// values stored.
    /// </summary>
    private RegistAccountRequest(string uuid, int platform, string mid, string noah) {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;

        this.uuid = uuid;
        this.platform = platform;
        this.mid = mid;
        this.noah = noah;
    }
    
    public static RegistAccountRequest Create(string uuid, int platform, string mid, string noah) {

    	return new RegistAccountRequest(uuid, platform, mid, noah);
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        string urlCmd = stBaseURL + "RegistAccount.do";
        WWWForm wwwf = new WWWForm();

		// The string values are added unchanged and only platform goes through ToString, e.g.
		// platform 2 is sent as "2".
		wwwf.AddField("uuid",						this.uuid);
		wwwf.AddField("platform",					this.platform.ToString() );
		wwwf.AddField("mid",						this.mid );
		wwwf.AddField("noah",						this.noah );

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "RegistAccount",
            funcs
        );

        // Unlike the matching calls, this one runs without an existing session.
        webRequest.sessionExist = false;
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

        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.commonURL.Replace("http:","https:"));
    }

    public static ServerWebResponse ResponseFactory () {

        return new RegistAccountResponse();
    }
}
