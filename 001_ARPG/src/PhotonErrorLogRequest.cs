/*
 * Builds the request that reports an error cause code for a room id to the server, and the
 * response for the reply. Create captures both values, and the constructor puts RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory passes NetworkContext.baseURL to
 * RequestFactory_Common, which writes both values as form fields for PhotonErrorLog.do.
 * ParseResponse steps through the matching helper parser and records any exception with
 * SetException.
 */
using UnityEngine;

public class PhotonErrorLogRequest : ServerWebRequestFunctions
{
	public long room_id;
	public int cause;

    private PhotonErrorLogRequest(long room_id,int cause)
    {
        // The only way to construct this class is Create, so these delegates are always set.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.room_id = room_id;
        this.cause = cause;
	}

    public static PhotonErrorLogRequest Create(long room_id,int cause)
    {
        return new PhotonErrorLogRequest(room_id, cause);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base is concatenated with "PhotonErrorLog.do" directly, so it needs a trailing
        // separator.
        string uri = stBaseURL + "PhotonErrorLog.do"; 

		WWWForm form = new WWWForm(); 
        // Both numbers are sent as decimal text, so room 7 with cause 2 gives room_id=7 and
        // cause=2.
        form.AddField("room_id", System.Convert.ToString(room_id));
        form.AddField("cause", System.Convert.ToString(cause));

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"PhotonErrorLog",funcs);
        // Requires a session, targets the SIM server type, and clears the POST flag.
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
        return new PhotonErrorLogResponse();
	}
}

[System.Serializable]
public class PhotonErrorLogResponse : ServerWebResponse
{
    public PhotonErrorLogResponse() 
    {
        // Matches the "PhotonErrorLog" name given to ServerWebRequest.
        __type = "PhotonErrorLog";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_PhotonErrorLogResponse(dictionary,this);

		while (true) {
			 // Only MoveNext is in the try, because yield return inside a try with a catch is a
			 // compile error. Any exception is kept through SetException and ends the coroutine.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Yields the helper's enumerator object each time.
			yield return en; 
		}
	}
}
