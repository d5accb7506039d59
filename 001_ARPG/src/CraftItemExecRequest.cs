/*
 * Builds the craft execute call. Create captures a service type, an item definition ID and a
 * count, and RequestFactory_Common sends all three as form fields to CraftItemExec.do on a
 * session-bound SIM request. ResponseFactory pairs it with an empty CraftItemExecResponse, so one
 * instance yields both halves of the exchange.
 */
using UnityEngine;

public class CraftItemExecRequest : ServerWebRequestFunctions
{
	public int type                                ;	//サービスタイプ 1:配布アイテム 2:納品箱
	public int item_std_id                         ;	// アイテム定義ID

	public int num                                 ;	// 作成数
	
	/// <summary>
	/// Private, so Create is the only way in; the two delegate bindings let code that holds only
	/// the delegates build this request and its response.
	/// </summary>
	private CraftItemExecRequest( int type, int item_std_id, int num)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.type = type;
		this.item_std_id = item_std_id;
		this.num = num;
	}
	
	public static CraftItemExecRequest Create( int type, int item_std_id, int num)
	{
		return new CraftItemExecRequest(type, item_std_id, num);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "CraftItemExec.do";

		WWWForm form = new WWWForm();
		// Each value is sent as decimal text with no checks, so a zero or negative count reaches
		// the server as num=0 or num=-1.
		form.AddField("type",type.ToString());
		form.AddField("item_std_id",item_std_id.ToString());
		form.AddField("num",num.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CraftItemExec", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;		// Request_UserSignature() 使うのでGET
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Uses the shared NetworkContext.baseURL as it stands when the request is built.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	
	public static ServerWebResponse ResponseFactory()
	{
		return new CraftItemExecResponse();
	}
}
