/*
 * Builds the request that starts chat use by sending a key to the chat server. The private
 * constructor, reached only through Create, binds the base class's request and response factory
 * delegates to RequestFactory and ResponseFactory. RequestFactory passes NetworkContext.chatURL to
 * RequestFactory_Common. That method appends "ChatStart.do", puts key in a form and returns a
 * ServerWebRequest named "ChatStart" for the CHAT server type. ResponseFactory supplies a
 * ChatStartResponse to receive the room and black list data.
 */
using System;
using UnityEngine;

//====================================================================================
// 
// チャット利用開始要求
// 
//====================================================================================
/// <summary>
/// リクエスト
/// </summary>
public class ChatStartRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Passed to the form as it is, with no conversion, and set only by the constructor.
	/// </summary>
	public string key;
	
	// コンストラクタ
	ChatStartRequest( string key ) : base()
    {
		//初期化
		this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		
		this.key = key;
    }
	/// <summary>
    /// リクエスト作成
	/// 引数には必ずメンバ変数を含めること。
	/// 戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
    /// </summary>
	public static ChatStartRequest Create( string key )
	{
		return new ChatStartRequest( key );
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
		// The base URL needs its own trailing separator, because plain concatenation adds none.
		String url      = stBaseURL + "ChatStart.do";
		
		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm hForm = new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField("key", key);
		
		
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
							      "ChatStart",
							      funcs
							   );
		wr.sessionExist     = true;
		// CHAT pairs with chatURL here; the SIM-type requests in this document use baseURL or
		// commonURL instead.
		wr.ServerType       = SERVER_TYPE.CHAT;
		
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
		// The chat base URL is read each time a request is built, so a changed
		// NetworkContext.chatURL applies to later requests.
		return RequestFactory_Common( rspDelegate, 
									  rspErrDelegate,
									  errmsgHandler, 
									  errmsgHandlerFatal,
									  funcs,
									  NetworkContext.chatURL 
								    );
	}
	
	/// <summary>
    /// レスポンス作成処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
    /// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new ChatStartResponse();
	}
}
