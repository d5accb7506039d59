/*
 * Builds the request that sells presents chosen by uid, and the response holding the sale result:
 * a count, the sold uids and two totals. Create keeps the uid array, and the constructor puts
 * RequestFactory and ResponseFactory into the base delegates. RequestFactory_Common turns each uid
 * into a repeated form field for PresentSell.do, using the base that RequestFactory takes from
 * NetworkContext.baseURL. ParseResponse steps through the matching helper parser and stores any
 * exception with SetException.
 */
using UnityEngine;

public class PresentSellRequest : ServerWebRequestFunctions
{
	public long[] uid_list;

    private PresentSellRequest(long[] uid_list)
    {
        // Both delegates are set here, and the private constructor means Create is the only way to
        // get an instance.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        // The caller's array is stored as is, not copied into a new array.
        this.uid_list = uid_list;
	}

    public static PresentSellRequest Create(long[] uid_list)
    {
        return new PresentSellRequest(uid_list);
    }

    public ServerWebRequest RequestFactory_Common(
        ServerResponseDelegate rspDelegate,
        ServerResponseDelegate rspErrDelegate,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
        ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
        ServerWebRequestFunctions funcs,
        string stBaseURL)
    {
        // The endpoint is appended to the base with no separator.
        string uri = stBaseURL + "PresentSell.do"; 

		WWWForm form = new WWWForm(); 
        // Nothing is added when uid_list is null or empty. Otherwise each uid becomes its own
        // "uid_list" field in array order, so {3, 4} gives uid_list=3 and uid_list=4.
        if(uid_list!=null && uid_list.Length>0){
            foreach(var dat0 in uid_list){
                form.AddField("uid_list",System.Convert.ToString(dat0));
            }
        }

        var ret = new ServerWebRequest(uri, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"PresentSell",funcs);
        // Requires a session, uses the SIM server type, and clears the POST flag.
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
        return new PresentSellResponse();
	}
}

[System.Serializable]
public class PresentSellResponse : ServerWebResponse
{
    public int sell_number;
    public long[] sell_list;
    public int total_flora;
    public int total_rare_stone;


    public PresentSellResponse() 
    {
        // The counts start at 0 and sell_list starts as null, so these are the values seen when
        // the parser leaves a field unset.
        sell_number = 0;
        sell_list = null;
        total_flora = 0;
        total_rare_stone = 0;
        __type = "PresentSell";
	}

	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string,object> dictionary)
    {
        System.Collections.IEnumerator en =
		ServerResponseParseHelper.ParseClass_PresentSellResponse(dictionary,this);

		while (true) {
			 // Only MoveNext is inside the try, because yield return cannot sit in a try with a
			 // catch. An error goes to SetException and iteration stops.
			 try { if (!en.MoveNext()) break; 
			}catch(System.Exception _err_) { SetException(_err_) ; yield break;}
			// Yields the inner enumerator object for each step.
			yield return en; 
		}
	}
}
