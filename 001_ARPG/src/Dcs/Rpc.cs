using System;
using System.Collections;

namespace Dcs
{
	/// <summary>
	/// DCSサーバの応答 暗号化された {"err": エラー番号かnull, "data": 結果} を復号して保持する
	/// </summary>
	public class Rpc
	{
		/// <summary>エラー番号 (1:FAILED 2:SVERROR) エラーなしはnull</summary>
		public int? err;

		/// <summary>結果のデータ (オブジェクトはHashtable)</summary>
		public object data;

		/// <summary>文字列の応答を復号する</summary>
		public Rpc(Security.Mode mode, string res)
		{
			parse(Security.decrypt(mode, res));
		}

		/// <summary>バイト列の応答を復号する RSAの時は自分の鍵で</summary>
		public Rpc(Security.Mode mode, byte[] res, Security.RSAKey key)
		{
			parse(Security.decrypt(mode, res, key));
		}

		void parse(string json)
		{
			var table = Dorbetor.NewJSON.JsonDecode(json) as Hashtable;
			if (table == null) {
				Dorbetor.Log.e("Rpc: invalid response " + json);
				return;
			}
			if (table["err"] != null) {
				err = Convert.ToInt32(table["err"]);
			}
			data = table["data"];
		}
	}
}
