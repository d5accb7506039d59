/*
 * Builds the request for base data, sending type, lang and platform as decimal-text form fields to
 * "GetBaseData.do" under NetworkContext.commonURL. The private constructor, reached through
 * Create, stores the three ints and binds the base class's request and response factory delegates
 * to RequestFactory and ResponseFactory. RequestFactory passes commonURL unchanged to
 * RequestFactory_Common. That method returns a ServerWebRequest named "GetBaseData" for the SIM
 * server type with sessionExist false. ResponseFactory supplies a GetBaseDataResponse.
 */
using System;
using UnityEngine;

/// <summary>
/// リクエスト
/// </summary>
public class GetBaseDataRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Sent as decimal text, so a lang of 2 becomes "2"; the value is set once by the constructor.
	/// </summary>
	public int type;
	public int lang;
	public int platform;
	
	// コンストラクタ
	private GetBaseDataRequest( int type, int lang, int platform ) : base()
    {
		//初期化
		this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		
		this.type = type;
		this.lang = lang;
		this.platform = platform;
    }
	/// <summary>
    /// リクエスト作成
	/// 引数には必ずメンバ変数を含めること。
	/// 戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
    /// </summary>
	public static GetBaseDataRequest Create( int type, int lang, int platform )
	{
		return new GetBaseDataRequest( type, lang, platform );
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
		// The base is used with no added separator, so it must end with one.
		String url      = stBaseURL + "GetBaseData.do";
		
		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm hForm = new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField("type", type.ToString());
		hForm.AddField("lang", lang.ToString());
		hForm.AddField("platform", platform.ToString());
		
		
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
							      "GetBaseData",
							      funcs
							   );
		// False, like the account transfer request, while the chat and log requests set true.
		wr.sessionExist     = false;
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
		// Uses commonURL as it is, with no "http:" to "https:" replacement, unlike the account
		// transfer requests.
		return RequestFactory_Common( rspDelegate, 
									  rspErrDelegate,
									  errmsgHandler, 
									  errmsgHandlerFatal,
									  funcs,
									  NetworkContext.commonURL 
								    );
	}
	
	/// <summary>
    /// レスポンス作成処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
    /// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		// Each call returns a new response object.
		return new GetBaseDataResponse();
	}
}
