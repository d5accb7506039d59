/*
 * Builds the request that reports a mission as complete by its long id, and the response that
 * carries the parsed result in dat. Create captures the id, and the constructor exposes
 * RequestFactory and ResponseFactory through the base delegates. The request goes to
 * MissionComplete.do under NetworkContext.baseURL. ParseResponse drives the helper's parser,
 * records any exception with SetException, and then stops.
 */
using UnityEngine;

public class MissionCompleteRequest : ServerWebRequestFunctions
{
	public long mid;

    private MissionCompleteRequest(long mid)
    {
        // Set here so that code holding this object through ServerWebRequestFunctions can reach
        // both factories.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.mid = mid;
	}

    public static MissionCompleteRequest Create(long mid)
    {
        return new MissionCompleteRequest(mid);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base must end with a separator, because "MissionComplete.do" is simply appended to
        // it.
        string uri = stBaseURL + "MissionComplete.do"; 

		WWWForm form = new WWWForm(); 
        // The id is sent as text, for example 1001 becomes "1001".
        form.AddField("mid", System.Convert.ToString(mid));

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"MissionComplete",funcs);
        // Requires a session, targets the SIM server type and leaves the POST flag false.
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
        return new MissionCompleteResponse();
	}
}

[System.Serializable]
public class MissionCompleteResponse : ServerWebResponse
{
    public SSvPlayerDataAcceptMissionResponse dat;
    public MissionCompleteResponse() 
    {
        // dat is created up front, so it is not null even before parsing.
        dat = new SSvPlayerDataAcceptMissionResponse();
        __type = "MissionComplete";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_MissionCompleteResponse(dictionary,this);

		while (true) {
			 // MoveNext is isolated in the try because C# forbids yield return in a try that has a
			 // catch. Any error from the parser goes to SetException and ends the loop.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Yields the helper's enumerator itself on every step.
			yield return en; 
		}
	}
}
