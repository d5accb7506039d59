/*
 * Holds one request's inputs (URL, form, callbacks, session and method flags) and the slots the
 * access manager fills: response text, exception and abort flag.
 */
using UnityEngine;

/// <summary>
/// サーバへの1回分のリクエスト（各リクエストの RequestFactory が作る）
/// ServerWebAccessManager が送信し、応答文字列か例外をここに書き戻す
/// </summary>
public class ServerWebRequest
{
	public string stURL;											// 送信先
	public string stApiName;										// API名（"Login" など）
	public WWWForm m_Form;											// 送信パラメータ
	public ServerWebRequestFunctions m_FuncObj;						// レスポンス生成に使う
	/// <summary>
	/// Both delegates receive the server type; the error one runs after the error message handler.
	/// </summary>
	public ServerWebRequestFunctions.ServerResponseDelegate m_RspDelegate;
	public ServerWebRequestFunctions.ServerResponseDelegate m_RspErrDelegate;
	public ServerWebAccessManager.ErrorMessageHandler m_ErrMsgHandler;
	/// <summary>
	/// Used instead of m_ErrMsgHandler when the response is a fatal error.
	/// </summary>
	public ServerWebAccessManager.ErrorMessageHandler m_ErrMsgHandlerFatal;

	/// <summary>
	/// When true, the stored session cookie is sent, but only if one exists.
	/// </summary>
	public bool sessionExist = true;								// ログインで得たセッションを付けるか
	/// <summary>
	/// GET sends the form data decoded as UTF-8 after a '?'.
	/// </summary>
	public bool isHttpMethodPOST = false;							// false なら GET（パラメータはクエリ）
	public ServerWebRequestFunctions.SERVER_TYPE ServerType { get; set; }

	public string stReturn;											// 応答文字列
	public System.Exception Exception;								// 通信で起きた例外
	public bool isAborted;											// 中断された

	public ServerWebRequest(string url, WWWForm form,
		ServerWebRequestFunctions.ServerResponseDelegate rspDelegate, ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		string apiName, ServerWebRequestFunctions funcs)
	{
		this.stURL = url;
		this.m_Form = form;
		this.m_RspDelegate = rspDelegate;
		this.m_RspErrDelegate = rspErrDelegate;
		this.m_ErrMsgHandler = errmsgHandler;
		this.m_ErrMsgHandlerFatal = errmsgHandlerFatal;
		this.stApiName = apiName;
		this.m_FuncObj = funcs;
	}
}
