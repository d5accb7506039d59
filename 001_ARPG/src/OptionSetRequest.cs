/*
 * Builds the request that writes option settings as two parallel integer lists, types and values,
 * and the response that reads the reply. Create stores both arrays as given. The constructor
 * registers RequestFactory and ResponseFactory on the base delegates. RequestFactory_Common turns
 * each array element into a repeated form field and builds the ServerWebRequest for OptionSet.do
 * under the base passed in, which RequestFactory takes from NetworkContext.baseURL. ParseResponse
 * steps through the helper parser and records any exception.
 */
using UnityEngine;

public class OptionSetRequest : ServerWebRequestFunctions
{
	public int[] types;
	public int[] values;

    private OptionSetRequest(int[] types,int[] values)
    {
        // Both delegates are set in the private constructor, so every instance from Create has
        // them.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        // The arrays are stored by reference, so changing them before the request is built changes
        // what is sent.
        this.types = types;
        this.values = values;
	}

    public static OptionSetRequest Create(int[] types,int[] values)
    {
        return new OptionSetRequest(types, values);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The endpoint is appended to the base as is, so the base must end with a separator.
        string uri = stBaseURL + "OptionSet.do"; 

		WWWForm form = new WWWForm(); 
        // A null or empty array adds no field at all. Otherwise each element becomes its own
        // "types" entry in order, so {1, 2} gives types=1 and types=2.
        if(types!=null && types.Length>0){
            foreach(var dat0 in types){
                form.AddField("types",System.Convert.ToString(dat0));
            }
        }
        // values is written the same way, separately from types. The two lengths are not compared
        // here, so any pairing depends on the caller passing arrays of equal length.
        if(values!=null && values.Length>0){
            foreach(var dat0 in values){
                form.AddField("values",System.Convert.ToString(dat0));
            }
        }

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"OptionSet",funcs);
        // Requires a session, uses the SIM server type, and leaves the POST flag false.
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
        return new OptionSetResponse();
	}
}

[System.Serializable]
public class OptionSetResponse : ServerWebResponse
{
    public OptionSetResponse() 
    {
        __type = "OptionSet";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_OptionSetResponse(dictionary,this);

		while (true) {
			 // MoveNext is guarded alone because of C#'s rule against yield inside a try with a
			 // catch. A failure is stored and iteration stops.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			yield return en; 
		}
	}
}
