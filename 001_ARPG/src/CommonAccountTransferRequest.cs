/*
 * Builds the account transfer request that sends transfer_id, uuid, password, is_agree and
 * platform to "common/AccountTransfer.do". Create is the only public way to get one, because the
 * constructor is private. The constructor stores the five values and binds the base class's
 * factory delegates to RequestFactory and ResponseFactory. RequestFactory forces an https base
 * from NetworkContext.commonURL, and RequestFactory_Common builds the form and a ServerWebRequest
 * named "CommonAccountTransfer". ResponseFactory supplies the CommonAccountTransferResponse that
 * receives account_id.
 */
using System;
using UnityEngine;

//====================================================================================
// 
// 端末引継ぎ
// 
//====================================================================================
/// <summary>
/// リクエスト
/// </summary>
public class CommonAccountTransferRequest : ServerWebRequestFunctions
{
	public string	transfer_id;
	public string	uuid;
	public string	password;
	/// <summary>
	/// The two ints are sent as decimal text, so an is_agree of 1 becomes "1"; the strings are sent
	/// unchanged.
	/// </summary>
	public int		is_agree;
	public int		platform;
	
	// コンストラクタ
	private CommonAccountTransferRequest( string transfer_id, string uuid, string password, int is_agree, int platform) : base ()
	{
		//初期化
		this.ReqFactoryDelegate			= new	ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		this.RespFactoryDelegate		= new	ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);

		this.transfer_id				= transfer_id;
		this.uuid						= uuid;
		this.password					= password;
		this.is_agree					= is_agree;
		this.platform					= platform;
	}
	/// <summary>
	/// リクエスト作成
	///	引数には必ずメンバ変数を含めること。
	///	戻り値にnullを返した場合、このリクエスト発行は無かったことになります。
	/// </summary>
	public	static	CommonAccountTransferRequest Create( string transfer_id, string uuid, string password, int is_agree, int platform )
	{
		return new CommonAccountTransferRequest( transfer_id, uuid, password, is_agree, platform ) ;
	}
	
	/// <summary>
	/// WebResuest作成共通処理
	/// 指定されたURLからWebリクエスト作成。
	/// 申し訳ないが機械的に記述している部分もあるので、大目に見てやってくだされ。。
	/// </summary>
	public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate,
			                   					   ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
									  				   ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
													   ServerWebRequestFunctions funcs,
													   string stBaseURL
												     )
	{
		// stBaseURL must end with a separator, because "common/AccountTransfer.do" is appended
		// directly.
		String				url			= stBaseURL + "common/AccountTransfer.do";

		//--------------------------------
		// 同一引数のリクエスト抑止は、とりあえずサーバを信じて送るようにする
		//--------------------------------
		WWWForm				hForm		= new WWWForm();
		
		//--------------------------------
		// Server function protocol arguments
		//--------------------------------
		hForm.AddField( "transfer_id",	 transfer_id );
		hForm.AddField( "uuid", 			uuid );
		hForm.AddField( "password",	 password );
		hForm.AddField( "is_agree",	 is_agree.ToString() );
		hForm.AddField( "platform",	 platform.ToString() );
		//--------------------------------
		// make web request
		//--------------------------------
		ServerWebRequest wr		= new ServerWebRequest
									(
										url,
										hForm,
										rspDelegate, 
										rspErrDelegate,
										errmsgHandler,
										errmsgHandlerFatal,
										"CommonAccountTransfer",
										funcs
									 );
		// Unlike the password registration request, this one is marked as having no session.
		wr.sessionExist			= false;
		wr.ServerType			= SERVER_TYPE.SIM;
		
		// Sets the same non-POST flag as every other request in this document.
		wr.isHttpMethodPOST		= false;
		return wr ;
	}
	
	/// <summary>
	/// ながいのでそと出し
	/// </summary>
	public ServerWebRequest	RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate,
			                               ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
									       ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
										   ServerWebRequestFunctions funcs )
	{
		// The "http:" to "https:" replacement leaves a base that is already https unchanged,
		// because "https:" does not contain "http:".
		return	RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs,
										NetworkContext.commonURL.Replace( "http:", "https:" ) );
	}
	
	/// <summary>
	/// レスポンス作成処理 
	/// このレスポンスへの応答待ちを行うServerWebResponseクラスのインスタンス取得
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		// Returns a new response on each call, so the account_id from one reply is never reused.
		return new CommonAccountTransferResponse();
	}
}
//EOF
