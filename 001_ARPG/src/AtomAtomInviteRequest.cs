/*
 * Builds the friend-invite call to atom/AtomInvite.do, sending a campaign ID and a platform code.
 * It also supplies an AtomAtomInviteResponse, whose invite_url is filled when the reply is parsed.
 * As in the other request types here, the private constructor wires the inherited factory
 * delegates, and Create is the only public way to get an instance. The form carries campaign_id as
 * given and platform as decimal text.
 */
using UnityEngine;

/// <summary>
/// AtomのAPIを叩く。友達招来専用
/// </summary>
public class AtomAtomInviteRequest : ServerWebRequestFunctions
{
	public string campaign_id;	// インセンティブのID
	public int platform;	// 1: ios版 2: android版
	
	private AtomAtomInviteRequest(
		string campaign_id,	// インセンティブのID
		int platform	// 1: ios版 2: android版
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.campaign_id = campaign_id;
		this.platform = platform;
	}

	public static AtomAtomInviteRequest Create(
		string campaign_id,	// インセンティブのID
		int platform	// 1: ios版 2: android版
	)
	{
		return new AtomAtomInviteRequest(campaign_id, platform);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		// The path adds an "atom/" segment under the base, so a base ending in its separator
		// yields base + "atom/AtomInvite.do".
		string url = stBaseURL + "atom/AtomInvite.do";
		WWWForm form = new WWWForm();
		
		// campaign_id is already a string and is added unchanged, while platform is converted,
		// e.g. 2 is sent as "2".
		form.AddField("campaign_id", this.campaign_id);
		form.AddField("platform", this.platform.ToString());
		// The tag "AtomAtomInvite" matches the __type that the response constructor sets.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AtomAtomInvite", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		
		return req;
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
		return new AtomAtomInviteResponse();
	}
}

/// <summary>
/// AtomのAPIを叩く。友達招来専用
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class AtomAtomInviteResponse : ServerWebResponse
{
	public string invite_url;	// URLスキーム

	
	public AtomAtomInviteResponse()
	{
		// invite_url starts as an empty string, not null, so reading it before parsing gives ""
		// rather than a null reference.
		this.invite_url = string.Empty;
		this.__type = "AtomAtomInvite";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_AtomAtomInviteResponse(dictionary, this);
		// Only MoveNext sits inside the try, because C# forbids yielding inside a try that has a
		// catch. A parser exception is passed to SetException and ends the iteration.
		while(true)
		{
			try {
				if (!__e.MoveNext())
				{
					break;
				}
			} catch (System.Exception __ex) {
				SetException( __ex );
				break;
			}
			yield return __e;
		}
	}
}
