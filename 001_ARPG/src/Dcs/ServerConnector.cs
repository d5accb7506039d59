/*
 * Asks the server for a base URL by RSA-encrypting a JSON table of game version and platform code
 * into the request path and sending it through Dorbetor.Http. The reply is XOR-decoded into an
 * Rpc, and its outcome is mapped to RetMes and passed to the caller's callback. ResultBaseUrl is
 * set only just before a SUCCESS callback, so read it from there.
 */
using System;
using System.Collections;

namespace Dcs
{
	/// <summary>DCSサーバのURL問い合わせ処理</summary>
	public class ServerConnector
	{
		/// <summary>結果にたいするコールバック関数の型</summary>
		public delegate void ConnectCallBack( RetMes mes, ServerConnector scon, int net_err_code );

		// 問い合わせ結果のURL
		private string result_base_url;


		/// <summary>
		/// DCSサーバのURLを問い合わせる
		/// </summary>
		/// <param name="cb">実行終了後に呼び出される callback パラメタの mes引数にの成否が入る</param>
		public void connections( ConnectCallBack cb, int timeout = -1 )
		{
			Hashtable req = new Hashtable();
			
			req.Add( "game_version", GetGameVersion() );
			req.Add( "platform", getPlatformInt() );
			
			
			var hand = new Dorbetor.HttpHandler();
			
			// encrypt replaces '/' with '_', so the ciphertext stays a single path segment.
			hand.url = "dcs/connector/" + Security.encrypt( Security.Mode.RSA, Dorbetor.NewJSON.JsonEncode(req) );
			Dorbetor.Log.d( hand.url );
			
			// timeout は今回は指定がない限りは付けないでおくかー
			hand.timeout = timeout;

			hand.loaded = delegate(byte[] data)
			{
				var str = System.Text.Encoding.UTF8.GetString(data);
				var rpc = new Rpc( Security.Mode.X_OR, str );
				
				// リクエストエラーが発生している
				if (rpc.err != null)
				{
					// Error code 1 maps to FAILED, 2 to SVERROR and anything else to INVALID.
					// Server-level outcomes pass -1 as the network code.
					int rpc_err = (int)rpc.err;
					if( rpc_err == 1 )
					{
						cb( RetMes.FAILED, this, -1 );
					}
					else if( rpc_err == 2 )
					{
						cb( RetMes.SVERROR, this, -1 );
					}
					else
					{
						cb( RetMes.INVALID, this, -1 );
					}
				}
				else
				{
					if( rpc.data!=null )
					{
						var res = rpc.data as Hashtable;
						// A non-string "url" value leaves ResultBaseUrl null but is still reported
						// as SUCCESS.
						result_base_url = res["url"] as string;
						cb( RetMes.SUCCESS, this, -1 );
					}
					else
					{
						cb( RetMes.INVALID, this, -1 );
					}

				}
				
			};
			
			// Transport failures are reported as SVERROR together with the connector's error code.
			hand.error = delegate( int error_code, Dorbetor.HttpHandler handle )
			{
				Dorbetor.Log.e( "ServerConnector. connection error : code " + error_code );
				cb( RetMes.SVERROR, this, error_code );
			};
			
			Dorbetor.Http.connect( hand );
		}
		

		/// <summary>Returnで指定された通信の結果が格納されている</summary>
		public string ResultBaseUrl { get { return result_base_url; } }


		/// <summary>通信結果</summary>
		public enum RetMes { SUCCESS, FAILED, SVERROR, INVALID }



		/// <summary>Dcsサーバが受理するプラットホームの数字の取得</summary>
		/// <returns>プラットホームのコード</returns>
		public static int getPlatformInt()
		{
			// This returns 0 for Android, 1 for iPhone, 2 for any platform whose name contains
			// "WebPlayer", and 3 otherwise.
			switch( UnityEngine.Application.platform )
			{
			case UnityEngine.RuntimePlatform.Android:
				return 0;
				
			case UnityEngine.RuntimePlatform.IPhonePlayer:
				return 1;
				
			default:
				if( UnityEngine.Application.platform.ToString().Contains( "WebPlayer" ) )
				{
					return 2;
				}
				
				return 3;
			}
		}
		
		public static string GetGameVersion()
		{
			return "2.1.2";
		}
	}
}
