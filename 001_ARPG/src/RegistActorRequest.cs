/*
 * Builds the session-carrying, non-POST RegistActor.do request for the SIM server from a name and
 * six integer appearance choices, and supplies the RegistActorResponse factory. Create captures
 * the seven values. When the base class calls RequestFactory through its delegate, the base URL is
 * switched to https. RequestFactory_Common then writes every value into the form, with the
 * integers as decimal text.
 */
using UnityEngine;

/** リクエストにセッションを含む */
public class RegistActorRequest : ServerWebRequestFunctions
{
	public string name;
	public int gender;
	public int faceType;
	public int bodyColor;
	public int eyeColor;
	public int hairStyle;
	public int hairColor;
	private RegistActorRequest(string name, int gender, int faceType, int bodyColor, int eyeColor, int hairStyle, int hairColor)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.name = name;
		this.gender = gender;
		this.faceType = faceType;
		this.bodyColor = bodyColor;
		this.eyeColor = eyeColor;
		this.hairStyle = hairStyle;
		this.hairColor = hairColor;
		
	}
	public static RegistActorRequest Create(string name, int gender, int faceType, int bodyColor, int eyeColor, int hairStyle, int hairColor)
	{
		return new RegistActorRequest(name, gender, faceType, bodyColor, eyeColor, hairStyle, hairColor);
	}
	
	
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string stUrl  = stBaseURL + "RegistActor.do";
		WWWForm form = new WWWForm();
		// The name is added exactly as given; this side does no trimming or length check.
		form.AddField("name", name);
		form.AddField("gender", System.Convert.ToString(gender));
		form.AddField("faceType", System.Convert.ToString(faceType));
		form.AddField("bodyColor", System.Convert.ToString(bodyColor));
		form.AddField("eyeColor", System.Convert.ToString(eyeColor));
		form.AddField("hairStyle", System.Convert.ToString(hairStyle));
		// Each integer goes out as decimal text, e.g. hairColor 3 becomes "3" and gender 1 becomes
		// "1".
		form.AddField("hairColor", System.Convert.ToString(hairColor));
		ServerWebRequest req = new ServerWebRequest(stUrl, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "RegistActor", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		
		req.isHttpMethodPOST = false;
		
		return req;		
	}
	
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Only the scheme text changes. A base URL beginning with "http:" gets "https:" in its
		// place and keeps the rest. One already beginning with "https:" contains no "http:"
		// substring and passes through unchanged. String.Replace swaps every occurrence, not just
		// the first.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, 
			NetworkContext.baseURL.Replace("http:", "https:"));
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new RegistActorResponse();
	}
	
}
