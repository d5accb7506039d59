/*
 * Builds a parameterless request for the player's mission list, and the response that holds the
 * parsed array. Create returns an instance whose constructor has registered RequestFactory and
 * ResponseFactory on the base delegates. RequestFactory passes NetworkContext.baseURL to
 * RequestFactory_Common, which sends an empty form to MissionList.do. ParseResponse steps through
 * the matching helper parser and stops when it finishes or throws.
 */
using UnityEngine;

public class MissionListRequest : ServerWebRequestFunctions
{
    private MissionListRequest()
    {
        // The constructor is private and Create is the only entry point, so these delegates are
        // always assigned.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
	}

    public static MissionListRequest Create()
    {
        return new MissionListRequest();
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base and endpoint are joined by concatenation, so the base needs its own trailing
        // separator.
        string uri = stBaseURL + "MissionList.do"; 

		// No fields are added, because this class holds no parameters to send.
		WWWForm form = new WWWForm(); 

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"MissionList",funcs);
        // Session required, SIM server type, and the POST flag left off.
        ret.sessionExist = true;
        ret.ServerType = SERVER_TYPE.SIM;
        ret.isHttpMethodPOST = false;
        return ret;
    }

    public ServerWebRequest RequestFactory(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs)
    {
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

	public static ServerWebResponse ResponseFactory()
	{
        return new MissionListResponse();
	}
}

[System.Serializable]
public class MissionListResponse : ServerWebResponse
{
    public SSvPlayerDataMission[] list;
    public MissionListResponse() 
    {
        // list starts as null and stays null unless the parser assigns it, so readers must allow
        // for null as well as for an empty array.
        list = null;
        __type = "MissionList";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_MissionListResponse(dictionary,this);

		while (true) {
			 // The catch wraps only MoveNext, because yield return may not appear inside a try
			 // with a catch. A failure is recorded through SetException before stopping.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Passes the inner enumerator object out once per step.
			yield return en; 
		}
	}
}
