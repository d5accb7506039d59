/*
 * Builds a parameterless request for mission state, and the response that holds the parsed
 * clear_mission data. The private constructor, reached only through Create, puts RequestFactory
 * and ResponseFactory into the base delegates. RequestFactory passes NetworkContext.baseURL to
 * RequestFactory_Common, which sends an empty form to MissionState.do. ParseResponse advances the
 * matching helper parser and turns any exception into SetException.
 */
using UnityEngine;

public class MissionStateRequest : ServerWebRequestFunctions
{
    private MissionStateRequest()
    {
        // The base type reaches the request and response factories through these fields.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
	}

    public static MissionStateRequest Create()
    {
        return new MissionStateRequest();
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The endpoint is added directly after the base, so the base must end with a separator.
        string uri = stBaseURL + "MissionState.do"; 

		// The form stays empty, because no parameters are sent.
		WWWForm form = new WWWForm(); 

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"MissionState",funcs);
        // Marks the request as needing a session on the SIM server type, with the POST flag
        // cleared.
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
        return new MissionStateResponse();
	}
}

[System.Serializable]
public class MissionStateResponse : ServerWebResponse
{
    public SSvPlayerClearMission clear_mission;
    public MissionStateResponse() 
    {
        // clear_mission is created in advance, so it is not null when the parser leaves it
        // unassigned.
        clear_mission = new SSvPlayerClearMission();
        __type = "MissionState";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_MissionStateResponse(dictionary,this);

		while (true) {
			 // Only MoveNext is inside the try, because C# rejects yield return within a try that
			 // has a catch. An exception is stored and the coroutine stops.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Each yield hands out the helper's enumerator, not its Current value.
			yield return en; 
		}
	}
}
