using UnityEngine;

namespace Dorbetor
{
  /// <summary>
  /// ロギングレベルにあわせて出力するログを絞る ログ専用クラス
  /// </summary>
  public class Log
  {
    /// <summary>
    /// ログ出力プロダクトレベル管理
    /// </summary>
    public enum LEVEL
    {
      /// <summary>ログを出力しません</summary>
      NONE    = 0,
      /// <summary>致命的なエラーが発生</summary>
      ERROR   = 1,
      /// <summary>不穏なエラーが発生</summary>
      WARNING = 2,
      /// <summary>基本情報を出力</summary>
      INFO    = 3,
      /// <summary>デバッグ情報を出力</summary>
      DEBUG   = 4,
      /// <summary>最大レベルでデバッグ出力を行うための設定値 個別レベルは制限なし</summary>
      VERBOSE = 5,
    }
		
		private static string screen_text = string.Empty;
    private static bool mLvLock;
    private static LEVEL mLevel;

    /// <summary>
    /// ログの出力タイプを設定する
    /// </summary>
    /// <param name="l">ログ出力レベルの指定</param>
    public static void level(LEVEL l)
    {
      if (mLvLock) { return; }
      mLevel = l;
    }

    /// <summary>
    /// ログレベルの固定可否設定を設定
    /// </summary>
    /// <param name="is_lock">固定するか？</param>
    public static void lockLv(bool is_lock)
    {
      mLvLock = is_lock;
    }

    /// <summary>
    /// 致命的なエラー
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void e(object mes)
    {
    }

    /// <summary>
    /// 不穏なエラー
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void w(object mes)
    {
    }

    /// <summary>
    /// 情報レベル
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void i(object mes)
    {
    }

    /// <summary>
    /// デバッグレベル
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void d(object mes)
    {
    }

    /// <summary>
    /// 最大レベル
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void v(object mes)
    {
    }
    
    /// <summary>
    /// 開発用デバッグログ
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void saikawa(object mes)
    {
    }
    
    /// <summary>
    /// 開発用デバッグログ
    /// </summary>
    /// <param name="mes">出力情報</param>
    public static void landatia(object mes)
    {
    }
    
     /// <summary>
     /// 画面上へのデバッグ表示
     /// </summary>
     /// <param name="mes">出力情報</param>
    public static void screen(object mes)
    {
    }
		
		public static string getScreenText()
		{
			return screen_text;
		}

    /// <summary>
    /// スタックトレースの常時表示を調整
    /// </summary>
    /// <returns>基本スタックトレース</returns>
    private static string getInfo()
    {
      return string.Empty;
    }
  }
}
