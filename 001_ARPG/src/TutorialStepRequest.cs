/*
 * Describes the TutorialStep call, which carries one step number. Create stores it, and the
 * constructor registers RequestFactory and ResponseFactory with the base class.
 * RequestFactory_Common turns the number into the step form field of a non-POST request to the SIM
 * server that needs a session and is named TutorialStep.
 */
using UnityEngine;

public class TutorialStepRequest : ServerWebRequestFunctions
{
	public int step;

	private TutorialStepRequest(int step)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.step = step;
	}

	public static TutorialStepRequest Create(int step)
	{
		return new TutorialStepRequest(step);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "TutorialStep.do";
		
		WWWForm objForm = new WWWForm();
		// Negative values pass through unchanged; step -1 is sent as "-1".
		objForm.AddField("step", step.ToString());


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "TutorialStep", funcs);
		
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Reads NetworkContext.baseURL at the moment the factory runs, not when Create is called.
		return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new TutorialStepResponse();
	}

	
}
