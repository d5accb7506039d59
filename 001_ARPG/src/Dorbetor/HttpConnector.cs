/// <summary>
/// HTTP通信処理管理クラス(UniWebライブラリ版)
/// </summary>
using UnityEngine;

namespace Dorbetor
{
    /// <summary>
    /// HTTP通信で引き渡して使う交換用のインスタンス
    /// </summary>
	public abstract class HttpConnector
	{
		/// <summary>
		/// This is the factory shape that both UniWebConnector.Factory and WWWConnector.Factory
		/// match.
		/// </summary>
		public delegate HttpConnector Creater();
		
		/// <summary>
		/// WAIT means connect has not been called; LOADED and ERROR are end states.
		/// </summary>
		public enum Status
		{
			WAIT,
			WORKING,
			LOADED,
			ERROR,
		}
		
		protected HttpConnector(){}
		
		public abstract void connect(HttpHandler handler);
		public abstract Status status();
		public abstract float progress ();
		public abstract byte[] data ();
		public abstract int error();
	}
}
