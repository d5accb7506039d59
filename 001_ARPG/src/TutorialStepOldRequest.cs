/*
 * Describes the TutorialStepOld call. Create stores tag and step, and the constructor registers
 * both factories. RequestFactory_Common builds a SIM-server request that needs a session and
 * carries both values as decimal-text form fields. RequestFactory supplies NetworkContext.baseURL,
 * while callers of RequestFactory_Common can pass another base.
 */
using UnityEngine;

public class TutorialStepOldRequest : ServerWebRequestFunctions
{
	public int tag;
	public int step;

	private TutorialStepOldRequest(int tag, int step)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.tag = tag;
		this.step = step;
	}

	public static TutorialStepOldRequest Create(int tag, int step)
	{
		return new TutorialStepOldRequest(tag, step);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "TutorialStepOld.do";
		
		WWWForm objForm = new WWWForm();
		objForm.AddField("tag", tag.ToString());
		objForm.AddField("step", step.ToString());


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "TutorialStepOld", funcs);
		
		req.sessionExist = true;
		// isHttpMethodPOST is not set here, so this request keeps whatever value ServerWebRequest
		// gives it by default.
		req.ServerType = SERVER_TYPE.SIM;
		
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		// Pairs with TutorialStepOldResponse, whose __type is TutorialStepOld, the same as the
		// request name.
		return new TutorialStepOldResponse();
	}

	
}
