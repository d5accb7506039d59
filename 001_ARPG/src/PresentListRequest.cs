/*
 * Builds a parameterless request for the present list, and the response that holds the parsed
 * present_list array. Create returns an instance whose private constructor has registered both
 * factories on the base delegates. RequestFactory passes NetworkContext.baseURL to
 * RequestFactory_Common, which sends an empty form to PresentList.do. ParseResponse advances the
 * matching helper parser until it ends or throws.
 */
using UnityEngine;

public class PresentListRequest : ServerWebRequestFunctions
{
    private PresentListRequest()
    {
        // Set here so that the base type can reach both factories, because instances come only
        // from Create.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
	}

    public static PresentListRequest Create()
    {
        return new PresentListRequest();
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base and endpoint are joined by plain concatenation, so the base must end with a
        // separator.
        string uri = stBaseURL + "PresentList.do"; 

		// No parameters are written to the form.
		WWWForm form = new WWWForm(); 

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"PresentList",funcs);
        // Session required, SIM server type, and the POST flag cleared.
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
        return new PresentListResponse();
	}
}

[System.Serializable]
public class PresentListResponse : ServerWebResponse
{
    public SSvPresentData[] present_list;
    public PresentListResponse() 
    {
        // present_list is null until the parser assigns it, so readers must handle null.
        present_list = null;
        __type = "PresentList";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_PresentListResponse(dictionary,this);

		while (true) {
			 // C# rejects yield return inside a try that has a catch, so only MoveNext is wrapped.
			 // An error is stored with SetException and parsing ends.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Yields the inner enumerator object on each step.
			yield return en; 
		}
	}
}
