/*
 * Sends server requests with WWW and keeps one manager component per server type on the shared
 * facade object. Each request's coroutine sends the form as a POST body or a GET query. It stores
 * the response text or an exception on the request, then passes the request to the facade by
 * handle. It polls every frame until a parsed response appears, then routes it to the success or
 * error callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// サーバ種別ごとの通信管理（WWWで送り、ServerWebRequestFacade でパースし、結果をコールバックに返す）
/// ファサードと一緒に常駐オブジェクトに載る（初回の Instance で作られる）
/// </summary>
public class ServerWebAccessManager : MonoBehaviour
{
	public delegate void ErrorMessageHandler(ServerWebResponse response);

	private static Dictionary<ServerWebRequestFunctions.SERVER_TYPE, ServerWebAccessManager> s_Instances = new Dictionary<ServerWebRequestFunctions.SERVER_TYPE, ServerWebAccessManager>();
	public static string s_Session;		// サーバが返したセッション（Cookie）

	private ServerWebRequestFunctions.SERVER_TYPE m_ServerType;
	private ServerWebResponse m_ResponseData;

	public static ServerWebAccessManager Instance(ServerWebRequestFunctions.SERVER_TYPE type)
	{
		ServerWebAccessManager mgr;
		// Created lazily; the facade object is made first if absent, so every manager sits on that
		// one object.
		if (!s_Instances.TryGetValue(type, out mgr))
		{
			if (ServerWebRequestFacade.Instance == null)
			{
				new GameObject("ServerWebAccess").AddComponent<ServerWebRequestFacade>();	// Awake で DontDestroyOnLoad される
			}
			mgr = ServerWebRequestFacade.Instance.gameObject.AddComponent<ServerWebAccessManager>();
			mgr.m_ServerType = type;
			s_Instances[type] = mgr;
		}
		return mgr;
	}

	void OnDestroy()
	{
		s_Instances.Remove(this.m_ServerType);
	}

	public void Request(ServerWebRequest req)
	{
		StartCoroutine(this.Access(req));
	}

	public void Abort(ServerWebRequest req)
	{
		// Only sets a flag; the coroutine checks it after the download returns and then exits with
		// no parsing or callbacks.
		req.isAborted = true;
	}

	// 直近の応答
	public ServerWebResponse GetResponseData()
	{
		return this.m_ResponseData;
	}

	private IEnumerator Access(ServerWebRequest req)
	{
		Dictionary<string, string> headers = req.isHttpMethodPOST ? req.m_Form.headers : new Dictionary<string, string>();
		if (req.sessionExist && s_Session != null)
		{
			headers["Cookie"] = s_Session;
		}
		WWW www;
		if (req.isHttpMethodPOST)
		{
			www = new WWW(req.stURL, req.m_Form.data, headers);
		}
		else
		{
			www = new WWW(req.stURL + "?" + Encoding.UTF8.GetString(req.m_Form.data), null, headers);
		}
		yield return www;

		if (req.isAborted)
		{
			www.Dispose();
			yield break;
		}
		if (!string.IsNullOrEmpty(www.error))
		{
			int status;
			// An error such as "404 Not Found" becomes a StatusCodeException with status 404; a
			// first word that is not a number gives a plain Exception.
			req.Exception = int.TryParse(www.error.Split(' ')[0], out status) ? new StatusCodeException(www.error, (System.Net.HttpStatusCode)status) : new System.Exception(www.error);
		}
		else
		{
			req.stReturn = www.text;
			string cookie;
			if (www.responseHeaders.TryGetValue("SET-COOKIE", out cookie))
			{
				// Only the part before the first ';' is kept, e.g. "sid=abc; path=/" stores
				// "sid=abc".
				s_Session = cookie.Split(';')[0];
			}
		}
		www.Dispose();

		int handle = ServerWebRequestFacade.StartResponse(req);
		ServerWebResponse res;
		while ((res = ServerWebRequestFacade.GetResponse(handle)) == null)
		{
			yield return null;
		}
		ServerWebRequestFacade.EndResponse(handle);
		this.m_ResponseData = res;

		if (res.IsSuccess())
		{
			if (req.m_RspDelegate != null)
			{
				req.m_RspDelegate(this.m_ServerType);
			}
			yield break;
		}
		if (res.exception == null)
		{
			// A failure with no exception gets one built from its message, result code and state,
			// so handlers always see an exception.
			res.SetException(new ServerWebResponseException(res.msg, res.res_code, res.state));
		}
		// Fatal errors go only to the fatal handler; the error delegate below runs in both cases.
		ErrorMessageHandler handler = res.IsFatalError() ? req.m_ErrMsgHandlerFatal : req.m_ErrMsgHandler;
		if (handler != null)
		{
			handler(res);
		}
		if (req.m_RspErrDelegate != null)
		{
			req.m_RspErrDelegate(this.m_ServerType);
		}
	}
}
