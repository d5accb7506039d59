/*
 * Builds the request that sends a chat message to a meeting room, and the response object that
 * reads the server's reply. Create stores the room id and message, and the constructor puts
 * RequestFactory and ResponseFactory into the inherited delegate fields. RequestFactory passes
 * NetworkContext.baseURL to RequestFactory_Common, which builds the form and the ServerWebRequest.
 * ResponseFactory supplies an empty MeetingFreeChatResponse, whose ParseResponse runs the shared
 * parse helper step by step.
 */
using UnityEngine;

public class MeetingFreeChatRequest : ServerWebRequestFunctions
{
	public long room_id;
	public string message;

    private MeetingFreeChatRequest(long room_id,string message)
    {
        // The constructor is private, so Create is the only way to get an instance, and every
        // instance has both factory delegates set.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.room_id = room_id;
        this.message = message;
	}

    public static MeetingFreeChatRequest Create(long room_id,string message)
    {
        return new MeetingFreeChatRequest(room_id, message);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base and endpoint are joined by plain concatenation, so the base must already end
        // with a separator: a base ending in "/" gives ".../MeetingFreeChat.do".
        string uri = stBaseURL + "MeetingFreeChat.do"; 

		WWWForm form = new WWWForm(); 
        // The room id is sent as decimal text, so 42 becomes "42".
        form.AddField("room_id", System.Convert.ToString(room_id));
        form.AddField("message", message);

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"MeetingFreeChat",funcs);
        // Each endpoint in this set applies the same three settings: a session is required, the
        // SIM server type is used, and the POST flag is cleared.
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
        return new MeetingFreeChatResponse();
	}
}

[System.Serializable]
public class MeetingFreeChatResponse : ServerWebResponse
{
    public MeetingFreeChatResponse() 
    {
        // This label is the same name that RequestFactory_Common passes to ServerWebRequest.
        __type = "MeetingFreeChat";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_MeetingFreeChatResponse(dictionary,this);

		while (true) {
			 // MoveNext sits alone inside the try because C# does not allow yield return inside a
			 // try that has a catch. A helper exception is stored with SetException and ends this
			 // coroutine, and normal completion breaks out of the loop.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Each step yields the helper's enumerator object, not its Current value.
			yield return en; 
		}
	}
}
