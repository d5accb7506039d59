/*
 * Builds the request that sends a chat message string to "LogActChat.do" under
 * NetworkContext.baseURL. Create is the only way in from outside, because the constructor has
 * default private access. The constructor stores the message and binds the base class's request
 * and response factory delegates to RequestFactory and ResponseFactory. RequestFactory_Common puts
 * the message in a form and returns a ServerWebRequest named "LogActChat" for the SIM server type,
 * with sessionExist true. ResponseFactory supplies the LogActChatResponse that reads is_success.
 */
using System;
using UnityEngine;

/// <summary>
/// リクエスト
/// </summary>
public class LogActChatRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Sent unchanged as the message form field.
	/// </summary>
	public string message;
	// コンストラクタ
	LogActChatRequest( string message ) : base()
    {
		//初期化
		this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		
		this.message = message;
    }
	/// <summary>
    /// リクエスト作成
	/// 引数には必ずメンバ変数を含めること。
	/// 戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
    /// </summary>
	public static LogActChatRequest Create( string message)
	{
		return new LogActChatRequest(message);
    }
	
	/// <summary>
    /// WebResuest作成共通処理
	/// 指定されたURLからWebリクエスト作成。
	/// 申し訳ないが機械的に記述している部分もあるので、大目に見てやってくだされ。。
    /// </summary>
	public ServerWebRequest
		RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate	rspErrDelegate,
			                   ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
			                   ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
							   ServerWebRequestFunctions funcs,
							   string stBaseURL
							 )
	{
		// baseURL must end with a separator, because the endpoint name is appended directly.
		String url      = stBaseURL + "LogActChat.do";
		
		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm hForm = new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField("message", message);
		
		
		//--------------------------------
		// make web request
		//--------------------------------
		ServerWebRequest wr = new ServerWebRequest
							  (
							      url,
							      hForm, 
							      rspDelegate, 
							      rspErrDelegate,
							      errmsgHandler,
							      errmsgHandlerFatal,
							      "LogActChat",
							      funcs
							   );
		// True like the chat requests, and routed to SIM with baseURL as ChatNewMessage is.
		wr.sessionExist     = true;
		wr.ServerType       = SERVER_TYPE.SIM;
		
		// HTTP method
		wr.isHttpMethodPOST = false;
		
		return wr;
    }
	
	/// <summary>
    /// ながいのでそと出し
    /// </summary>
	public ServerWebRequest
		RequestFactory( ServerResponseDelegate rspDelegate, ServerResponseDelegate	rspErrDelegate,
			            ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
			            ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
						ServerWebRequestFunctions funcs
		              )
	{
		// Reads NetworkContext.baseURL each time a request is built, so a later change to it
		// affects later requests.
		return RequestFactory_Common( rspDelegate, 
									  rspErrDelegate,
									  errmsgHandler, 
									  errmsgHandlerFatal,
									  funcs,
									  NetworkContext.baseURL 
								    );
	}
	
	/// <summary>
    /// レスポンス作成処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
    /// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new LogActChatResponse();
	}
}
