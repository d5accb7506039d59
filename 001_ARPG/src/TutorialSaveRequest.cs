/*
 * Describes the TutorialSave call. Create stores tag and flag, and the constructor wires
 * RequestFactory and ResponseFactory into the base class. RequestFactory_Common builds the
 * ServerWebRequest named TutorialSave with both values as form fields. The request needs a
 * session, goes to the SIM server and is not POST.
 */
using UnityEngine;

public class TutorialSaveRequest : ServerWebRequestFunctions
{
	public int tag;
	public int flag;

	private TutorialSaveRequest(int tag, int flag)
	{
		ReqFactoryDelegate = RequestFactory;
		// ResponseFactory is static, so the delegate holds no reference to this instance and
		// yields a new TutorialSaveResponse on each call.
		RespFactoryDelegate = ResponseFactory;
		this.tag = tag;
		this.flag = flag;
	}

	public static TutorialSaveRequest Create(int tag, int flag)
	{
		return new TutorialSaveRequest(tag, flag);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "TutorialSave.do";
		
		WWWForm objForm = new WWWForm();
		// Both ints are sent as decimal text; tag 3 and flag 1 give the fields "3" and "1".
		objForm.AddField("tag", tag.ToString());
		objForm.AddField("flag", flag.ToString());


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "TutorialSave", funcs);
		
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new TutorialSaveResponse();
	}

	
}
