/*
 * Builds the request that reports a chat entry, identified by uniq_id, to the chat server. Create
 * is the public entry, because the constructor is private; the constructor binds the base class's
 * factory delegates to RequestFactory and ResponseFactory. RequestFactory hands
 * NetworkContext.chatURL to RequestFactory_Common, which appends "ChatUnfairReport.do", sends
 * uniq_id as a form field and returns a ServerWebRequest named "ChatUnfairReport". ResponseFactory
 * returns a ChatUnfairReportResponse, which declares no data fields of its own.
 */
using System;
using UnityEngine;

//====================================================================================
// 
// チャットアンフェア報告
// 
//====================================================================================
/// <summary>
/// リクエスト
/// </summary>
public class ChatUnfairReportRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// An Int64 identifier sent as decimal text, so 9000000000 becomes "9000000000", a value beyond
	/// the Int32 range.
	/// </summary>
	public Int64 uniq_id;
	
	// コンストラクタ
	ChatUnfairReportRequest( Int64 uniq_id ) : base()
    {
		//初期化
		this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		
		this.uniq_id = uniq_id;
    }
	/// <summary>
    /// リクエスト作成
	/// 引数には必ずメンバ変数を含めること。
	/// 戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
    /// </summary>
	public static ChatUnfairReportRequest Create( Int64 uniq_id )
	{
		return new ChatUnfairReportRequest( uniq_id );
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
		// With a base ending in "/", the result is that base followed by "ChatUnfairReport.do".
		String url      = stBaseURL + "ChatUnfairReport.do";
		
		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm hForm = new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField("uniq_id", uniq_id.ToString());
		
		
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
							      "ChatUnfairReport",
							      funcs
							   );
		// Marked true like the other chat requests here, while the account transfer and base data
		// requests set false.
		wr.sessionExist     = true;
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
		// Uses chatURL, which matches the CHAT server type set in RequestFactory_Common.
		return RequestFactory_Common( rspDelegate, 
									  rspErrDelegate,
									  errmsgHandler, 
									  errmsgHandlerFatal,
									  funcs,
									  NetworkContext.chatURL 
								    );
	}
	
	/// <summary>
    /// 共通処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
	/// 戻り値にnullは返せないよ
    /// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		// Returns a new instance on every call.
		return new ChatUnfairReportResponse();
	}
}
