/*
 * Builds the invite-reward call to atom/AtomReward.do, sending a URL scheme, a platform code and
 * the inviting user's ID. It also supplies the AtomAtomRewardResponse that the reply is parsed
 * into. Create goes through the private constructor, which binds RequestFactory and
 * ResponseFactory to the inherited delegates. RequestFactory always uses NetworkContext.baseURL;
 * RequestFactory_Common accepts any base.
 */
using UnityEngine;

/// <summary>
/// AtomのAPIを叩く。友達招来専用
/// </summary>
public class AtomAtomRewardRequest : ServerWebRequestFunctions
{
	public string url_scheme;	// URLスキーム
	public int platform;	// 1: ios版 2: android版
	public string noah_id;	// 招待ユーザID
	
	private AtomAtomRewardRequest(
		string url_scheme,	// URLスキーム
		int platform,	// 1: ios版 2: android版
		string noah_id	// 招待ユーザID
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.url_scheme = url_scheme;
		this.platform = platform;
		this.noah_id = noah_id;
	}

	public static AtomAtomRewardRequest Create(
		string url_scheme,	// URLスキーム
		int platform,	// 1: ios版 2: android版
		string noah_id	// 招待ユーザID
	)
	{
		return new AtomAtomRewardRequest(url_scheme, platform, noah_id);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		// The base must end in its separator, since "atom/AtomReward.do" is appended directly.
		string url = stBaseURL + "atom/AtomReward.do";
		WWWForm form = new WWWForm();
		
		// The fields are added in the order url_scheme, platform, noah_id; the two strings go in
		// unchanged and only platform is converted to text.
		form.AddField("url_scheme", this.url_scheme);
		form.AddField("platform", this.platform.ToString());
		form.AddField("noah_id", this.noah_id);
		// The tag "AtomAtomReward" is the same string the response stores in __type.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AtomAtomReward", funcs);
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
		return new AtomAtomRewardResponse();
	}
}

/// <summary>
/// AtomのAPIを叩く。友達招来専用
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class AtomAtomRewardResponse : ServerWebResponse
{
	public int prizepack_id;	// 同時に配布を受けた報酬プレゼント群の中で、利用してプレゼントボックスの表示に使用するprizepackのid【デフォルト : 0】
	public string info_msg;	// 友達招待に関する情報メッセージ【デフォルト : null】

	
	public AtomAtomRewardResponse()
	{
		// These defaults are what the response holds before ParseResponse runs: prizepack_id 0 and
		// info_msg an empty string.
		this.prizepack_id = 0;
		this.info_msg = string.Empty;
		this.__type = "AtomAtomReward";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_AtomAtomRewardResponse(dictionary, this);
		// MoveNext is guarded, not the yield, because yield return cannot appear in a try with a
		// catch. On an exception, SetException records it and the loop stops.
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
