/*
 * Sends edited template messages as four arrays (ids, titles, msgs, toggles) to AutowordsEdit.do.
 * AutowordsEditResponse has no data fields of its own. Create passes the arrays to the private
 * constructor, which stores the references and wires the inherited delegates.
 * RequestFactory_Common expands each array into repeated form entries, in array order.
 */
using UnityEngine;

/// <summary>
/// 定型文編集
/// </summary>
public class AutowordsEditRequest : ServerWebRequestFunctions
{
	public int[] ids;	// ID
	public string[] titles;	// タイトル
	public string[] msgs;	// メッセージ
	public int[] toggles;	// デフォルトで入っているトグル値
	
	private AutowordsEditRequest(
		int[] ids,	// ID
		string[] titles,	// タイトル
		string[] msgs,	// メッセージ
		int[] toggles	// デフォルトで入っているトグル値
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.ids = ids;
		this.titles = titles;
		this.msgs = msgs;
		this.toggles = toggles;
	}

	public static AutowordsEditRequest Create(
		int[] ids,	// ID
		string[] titles,	// タイトル
		string[] msgs,	// メッセージ
		int[] toggles	// デフォルトで入っているトグル値
	)
	{
		return new AutowordsEditRequest(ids, titles, msgs, toggles);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "AutowordsEdit.do";
		WWWForm form = new WWWForm();
		
		// Each element becomes its own form entry under a shared name, e.g. ids {3, 7} adds
		// "ids"="3" and then "ids"="7". A null array and an empty array both add no entry, so the
		// request cannot tell them apart.
		if (this.ids != null && this.ids.Length > 0)
		{
			foreach (int vals in this.ids)
			{
				form.AddField("ids", vals.ToString());
			}
		}
		// Each array is expanded on its own, and no lengths are compared. Any pairing of entries
		// by index must be ensured by whoever calls Create.
		if (this.titles != null && this.titles.Length > 0)
		{
			foreach (string vals in this.titles)
			{
				// ToString on a string returns the same string, but on a null element it throws.
				// So titles and msgs must contain no nulls, and the same holds for msgs at its
				// loop.
				form.AddField("titles", vals.ToString());
			}
		}
		if (this.msgs != null && this.msgs.Length > 0)
		{
			foreach (string vals in this.msgs)
			{
				form.AddField("msgs", vals.ToString());
			}
		}
		if (this.toggles != null && this.toggles.Length > 0)
		{
			foreach (int vals in this.toggles)
			{
				form.AddField("toggles", vals.ToString());
			}
		}
		// All four arrays have been written by this point, because the form is handed over when
		// the request is constructed.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AutowordsEdit", funcs);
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
		return new AutowordsEditResponse();
	}
}

/// <summary>
/// 定型文編集
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class AutowordsEditResponse : ServerWebResponse
{

	
	/// <summary>
	/// Only __type is set here, since this response declares no fields of its own.
	/// </summary>
	public AutowordsEditResponse()
	{
		this.__type = "AutowordsEdit";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_AutowordsEditResponse(dictionary, this);
		// A parser exception is captured by SetException, and iteration ends early instead of
		// propagating.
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
