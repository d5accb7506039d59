/*
 * Builds the request that registers a password for account transfer, sending transfer_id, uuid,
 * password and secure_id as form fields. The constructor is private and only Create reaches it; it
 * stores the four strings and binds the base class's request and response factory delegates to
 * RequestFactory and ResponseFactory. RequestFactory derives an https base from
 * NetworkContext.commonURL and passes it to RequestFactory_Common. That method appends
 * "common/AccountTransferPasswordRegist.do" and returns a ServerWebRequest for the SIM server
 * type. The reply is read by CommonAccountTransferPasswordRegistResponse.
 */
using System;
using UnityEngine;

//====================================================================================
// 
// 引き継ぎ（電話番号認証）
// 
//====================================================================================
/// <summary>
/// リクエスト
/// </summary>
public class CommonAccountTransferPasswordRegistRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// All four strings are sent unchanged as form fields with the same names.
	/// </summary>
	public string transfer_id;
	public string uuid;
	public string password;
	public string secure_id;
	// コンストラクタ
	private CommonAccountTransferPasswordRegistRequest( string transfer_id, string uuid, string password, string secure_id ) : base()
    {
		//初期化
		this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		
		this.transfer_id = transfer_id;
		this.uuid = uuid;
		this.password = password;
		this.secure_id = secure_id;
    }
	/// <summary>
    /// リクエスト作成
	/// 引数には必ずメンバ変数を含めること。
	/// 戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
    /// </summary>
	public static CommonAccountTransferPasswordRegistRequest Create( string transfer_id, string uuid, string password, string secure_id)
	{
		return new CommonAccountTransferPasswordRegistRequest(transfer_id, uuid, password, secure_id);
    }
	
	/// <summary>
    /// WebResuest作成共通処理
	/// 指定されたURLからWebリクエスト作成。
	/// 申し訳ないが機械的に記述している部分もあるので、大目に見てやってくだされ。。
    /// </summary>
	public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate	rspErrDelegate,
			                   ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
			                   ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
							   ServerWebRequestFunctions funcs,
							   string stBaseURL
							 )
	{
		// The path starts with a "common/" segment, so stBaseURL must end with a trailing
		// separator at the level above it.
		String url      = stBaseURL + "common/AccountTransferPasswordRegist.do";
		
		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm hForm = new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField("transfer_id", transfer_id);
		hForm.AddField("uuid", uuid);
		hForm.AddField("password", password);
		hForm.AddField("secure_id", secure_id);
		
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
							      "CommonAccountTransferPasswordRegist",
							      funcs
							   );
		// True here, while the CommonAccountTransfer request sets false.
		wr.sessionExist     = true;
		wr.ServerType       = SERVER_TYPE.SIM;
		
		// HTTP method
		wr.isHttpMethodPOST = false;
		
		return wr;
    }
	
	/// <summary>
    /// ながいのでそと出し
    /// </summary>
	public ServerWebRequest RequestFactory( ServerResponseDelegate rspDelegate, ServerResponseDelegate	rspErrDelegate,
			            ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
			            ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
						ServerWebRequestFunctions funcs
		              )
	{
		// Replace swaps every "http:" for "https:", so a commonURL starting with "http:" is sent
		// over https. One that already starts with "https:" is unchanged, because "https:" does
		// not contain "http:".
		return RequestFactory_Common( rspDelegate, 
									  rspErrDelegate,
									  errmsgHandler, 
									  errmsgHandlerFatal,
									  funcs,
									  NetworkContext.commonURL.Replace( "http:", "https:" ) 
								    );
	}
	
	/// <summary>
    /// レスポンス作成処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
    /// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		// Each call returns a new response object that will hold limit_time.
		return new CommonAccountTransferPasswordRegistResponse();
	}
}
