/*
 * Builds the request that receives presents chosen by a list of uids, and the response that holds
 * the parsed reward list. Create stores the uid array as given, and the constructor registers
 * RequestFactory and ResponseFactory on the base delegates. RequestFactory_Common writes every uid
 * as a repeated form field for PresentRecv.do under the base it is given, which RequestFactory
 * takes from NetworkContext.baseURL. ParseResponse runs the helper parser step by step and stops
 * at the first exception.
 */
using UnityEngine;

public class PresentRecvRequest : ServerWebRequestFunctions
{
	public long[] uid_list;

    private PresentRecvRequest(long[] uid_list)
    {
        // Assigned in the private constructor, so every instance from Create has both delegates.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        // The array is kept by reference, so edits made before the request is built change the
        // uids sent.
        this.uid_list = uid_list;
	}

    public static PresentRecvRequest Create(long[] uid_list)
    {
        return new PresentRecvRequest(uid_list);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The base must end with a separator, because the endpoint is appended directly.
        string uri = stBaseURL + "PresentRecv.do"; 

		WWWForm form = new WWWForm(); 
        // A null or empty list adds no field. Otherwise each uid becomes a separate "uid_list"
        // entry, so {5, 9} gives uid_list=5 and uid_list=9.
        if(uid_list!=null && uid_list.Length>0){
            foreach(var dat0 in uid_list){
                form.AddField("uid_list",System.Convert.ToString(dat0));
            }
        }

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"PresentRecv",funcs);
        // Needs a session, targets the SIM server type, and the POST flag is off.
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
        return new PresentRecvResponse();
	}
}

[System.Serializable]
public class PresentRecvResponse : ServerWebResponse
{
    public SSvRewardData[] reward_list;

    public PresentRecvResponse() 
    {
        // reward_list stays null unless the parser assigns it.
        reward_list = null;
        __type = "PresentRecv";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_PresentRecvResponse(dictionary,this);

		while (true) {
			 // MoveNext is the only guarded call, because C# forbids yield inside a try with a
			 // catch. An exception is recorded and the loop ends.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Each step yields the helper's enumerator itself.
			yield return en; 
		}
	}
}
