/*
 * Builds the request that sends a single integer state id to the server, and the response object
 * for the reply. Create stores the id. The constructor registers RequestFactory and
 * ResponseFactory on the base delegates. RequestFactory uses NetworkContext.baseURL as the base
 * and defers to RequestFactory_Common, which can take any other base. ParseResponse steps through
 * ServerResponseParseHelper's matching parser and stops at the first exception.
 */
using UnityEngine;

public class MissionClientStatusWriteRequest : ServerWebRequestFunctions
{
	public int state_id;

    private MissionClientStatusWriteRequest(int state_id)
    {
        // The private constructor means an instance can only come from Create, so both delegates
        // are always set.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.state_id = state_id;
	}

    public static MissionClientStatusWriteRequest Create(int state_id)
    {
        return new MissionClientStatusWriteRequest(state_id);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The endpoint name is appended directly to the base, with no separator added.
        string uri = stBaseURL + "MissionClientStatusWrite.do"; 

		WWWForm form = new WWWForm(); 
        // The state id is sent as its decimal string, so 3 becomes "3".
        form.AddField("state_id", System.Convert.ToString(state_id));

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"MissionClientStatusWrite",funcs);
        // These settings mark the request as needing the session and as going to the SIM server
        // type, with the POST flag off.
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
        return new MissionClientStatusWriteResponse();
	}
}

[System.Serializable]
public class MissionClientStatusWriteResponse : ServerWebResponse
{
    public MissionClientStatusWriteResponse() 
    {
        // Matches the request name "MissionClientStatusWrite" used when the request is built.
        __type = "MissionClientStatusWrite";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_MissionClientStatusWriteResponse(dictionary,this);

		while (true) {
			 // The exception is caught around MoveNext only, because a yield inside a try with a
			 // catch will not compile. SetException records the error and yield break ends
			 // parsing.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Yields the inner enumerator object on each successful step.
			yield return en; 
		}
	}
}
