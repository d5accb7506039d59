/*
 * Builds the request that asks for chat messages newer than a given time. Create is the only way
 * in, because the constructor has no access modifier and so is private. The constructor points the
 * base class's request and response factory delegates at RequestFactory and ResponseFactory. When
 * those delegates are invoked, RequestFactory supplies NetworkContext.baseURL,
 * RequestFactory_Common turns latestTime into a form and a ServerWebRequest, and ResponseFactory
 * returns the ChatNewMessageResponse that will parse the reply.
 */
using System;
using UnityEngine;

//====================================================================================
// 
// チャ ット新着メッセージ受け取り
// 
//====================================================================================
/// <summary>
/// リクエスト
/// </summary>
public class ChatNewMessageRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Sent as the latestTime form field and set once by the constructor.
	/// </summary>
	public long latestTime;
	
	// コンストラクタ
	ChatNewMessageRequest( long latestTime ) : base()
    {
		//初期化
		this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		
		this.latestTime = latestTime;
    }
	/// <summary>
    /// リクエスト作成
	/// 引数には必ずメンバ変数を含めること。
	/// 戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
    /// </summary>
	public static ChatNewMessageRequest Create( long latestTime )
	{
		return new ChatNewMessageRequest( latestTime );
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
		// No separator is added here, so stBaseURL must end with one; a base ending in "/" gives
		// that base followed by "ChatNewMessage.do".
		String url      = stBaseURL + "ChatNewMessage.do";
		
		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm hForm = new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField("latestTime", latestTime.ToString());
		
		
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
							      "ChatNewMessage",
							      funcs
							   );
		wr.sessionExist     = true;
		// Uses the SIM server type, while ChatStart and ChatUnfairReport in this document use CHAT
		// with chatURL.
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
		return RequestFactory_Common( rspDelegate, 
									  rspErrDelegate,
									  errmsgHandler, 
									  errmsgHandlerFatal,
									  funcs,
									  NetworkContext.baseURL 
								    );
	}
	
	/// <summary>
    ///  共通処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
	/// 戻り値にnullは返せないよ
    /// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		// Returns a fresh response object on every call, so replies never share parsed state.
		return new ChatNewMessageResponse();
	}
}
