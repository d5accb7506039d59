/*
 * Builds the request that edits preset messages as two parallel lists of ids and strings, and the
 * response for the reply. Create stores both arrays, and the constructor registers RequestFactory
 * and ResponseFactory on the base delegates. RequestFactory_Common writes each element as a
 * repeated form field for PresetEdit.do under the base passed in, which RequestFactory takes from
 * NetworkContext.baseURL. ParseResponse drives the helper parser and turns any exception into
 * SetException.
 */
using UnityEngine;

public class PresetEditRequest : ServerWebRequestFunctions
{
	public int[] ids;
	public string[] messages;

    private PresetEditRequest(int[] ids,string[] messages)
    {
        // Set in the private constructor, so every instance from Create carries both delegates.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        // Both arrays are held by reference, so later changes to them show up in the form.
        this.ids = ids;
        this.messages = messages;
	}

    public static PresetEditRequest Create(int[] ids,string[] messages)
    {
        return new PresetEditRequest(ids, messages);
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
        string uri = stBaseURL + "PresetEdit.do"; 

		WWWForm form = new WWWForm(); 
        // A null or empty ids array adds no field. Otherwise each id is a separate "ids" entry, so
        // {1, 2} gives ids=1 and ids=2.
        if(ids!=null && ids.Length>0){
            foreach(var dat0 in ids){
                form.AddField("ids",System.Convert.ToString(dat0));
            }
        }
        // messages is written independently of ids, and the lengths are not compared.
        // Convert.ToString on a string returns it unchanged, so each message is sent as is.
        if(messages!=null && messages.Length>0){
            foreach(var dat0 in messages){
                form.AddField("messages",System.Convert.ToString(dat0));
            }
        }

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"PresetEdit",funcs);
        // Requires a session on the SIM server type, with the POST flag cleared.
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
        return new PresetEditResponse();
	}
}

[System.Serializable]
public class PresetEditResponse : ServerWebResponse
{
    public PresetEditResponse() 
    {
        __type = "PresetEdit";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_PresetEditResponse(dictionary,this);

		while (true) {
			 // C# forbids yield inside a try that has a catch, so only MoveNext is guarded. A
			 // failure is recorded through SetException and ends parsing.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Each step yields the helper's enumerator object, not its Current value.
			yield return en; 
		}
	}
}
