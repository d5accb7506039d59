/*
 * Builds a parameterless request that fetches the player's option settings, and the response
 * holding them as an array. Create returns an instance whose constructor has registered both
 * factory methods on the base delegates. RequestFactory uses NetworkContext.baseURL, and
 * RequestFactory_Common sends an empty form to OptionGet.do. ParseResponse runs the matching
 * helper parser one step at a time and stops at the first exception.
 */
using UnityEngine;

public class OptionGetRequest : ServerWebRequestFunctions
{
    private OptionGetRequest()
    {
        // Assigned here because the constructor is private and Create is the only way in.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
	}

    public static OptionGetRequest Create()
    {
        return new OptionGetRequest();
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base is joined to "OptionGet.do" with no separator, so a base ending in "/" gives
        // ".../OptionGet.do".
        string uri = stBaseURL + "OptionGet.do"; 

		// Nothing is added to the form.
		WWWForm form = new WWWForm(); 

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"OptionGet",funcs);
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
        return new OptionGetResponse();
	}
}

[System.Serializable]
public class OptionGetResponse : ServerWebResponse
{
    public SSvOption[] list;
    public OptionGetResponse() 
    {
        // list remains null unless the parser assigns it.
        list = null;
        __type = "OptionGet";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_OptionGetResponse(dictionary,this);

		while (true) {
			 // C# does not allow a yield inside a try with a catch, so only MoveNext is guarded.
			 // An error goes to SetException and ends parsing.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Yields the inner enumerator object per step.
			yield return en; 
		}
	}
}
