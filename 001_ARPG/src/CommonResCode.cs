/// <summary>
/// サーバとクライアントが共通で使用するレスポンスコードを定義したファイルです。
/// </summary>
public class CommonResCode { 
	/// <summary>
	/// 正常に終了
	/// </summary>
	public const int SUCCESS = 0;
	/// <summary>
	/// なんらかのビジネスエラー
	/// </summary>
	public const int ERROR = -1;
	/// <summary>
	/// 致命的なエラー（復帰しようがない）
	/// </summary>
	public const int FATAL_ERROR = -2;
	/// <summary>
	/// セッションが失効
	/// </summary>
	public const int SESSION_TIMEOUT = -3;
	/// <summary>
	/// メンテナンス中
	/// </summary>
	public const int MAINTENANCE_NOW = -4;
	/// <summary>
	/// DBコネクション確立エラー
	/// </summary>
	public const int CONNECTION_ERROR = -5;
	/// <summary>
	/// 二重ログイン起因で管理フラグが不正で有る場合
	/// </summary>
	public const int DOUBLE_LOGIN = -6;
	/// <summary>
	/// データファイルのバージョンが変わっている
	/// </summary>
	public const int DATA_VERSION_UPDATE = -7;
	/// <summary>
	/// ROMのバージョンが変わっている
	/// </summary>
	public const int ROM_VERSION_UPDATE = -8;
	/// <summary>
	/// アクセス制限(BANアカウント)
	/// </summary>
	public const int ACCESS_RESTRICTION = -10;
	/// <summary>
	/// JSON解析エラー
	/// </summary>
	public const int JSON_ERROR = -100;
	/// <summary>
	/// 不正な引数.
	/// </summary>
	public const int INVALID_ARGUMENT = -200;
	/// <summary>
	/// 認証失敗
	/// </summary>
	public const int AUTH_ERROR = 101;
	/// <summary>
	/// ログイン認証失敗
	/// </summary>
	public const int LOGIN_ERROR = 102;
	/// <summary>
	/// リクエストにUUIDが存在しない
	/// </summary>
	public const int UUID_EMPTY = 103;
	/// <summary>
	/// リクエストにアカウントIDが存在しない
	/// </summary>
	public const int ACCOUNT_ID_EMPTY = 104;
	/// <summary>
	/// xor符号
	/// </summary>
	public const int SECURE_ID_CHECK_FAILURE = 105;
	/// <summary>
	/// xorチェック
	/// </summary>
	public const int UUID_CHECK_FAILURE = 106;
	/// <summary>
	/// BANアカウント
	/// </summary>
	public const int BAN_USER = 107;
	/// <summary>
	/// UUIDが登録済みなのに再登録しようとしてきた
	/// </summary>
	public const int UUID_ALREADY_REGISTERED = 108;
	/// <summary>
	/// アカウントIDが登録済みなのに再登録しようとしてきた
	/// </summary>
	public const int ACCOUNT_ID_ALREADY_REGISTERED = 109;
	/// <summary>
	/// ConnectionBoardからユーザーハッシュが見つからなかった
	/// </summary>
	public const int CB_USERHASH_NOTFOUND_WHITELIST = 110;
	/// <summary>
	/// 引継ぎパスワードの入力文字数が短すぎる
	/// </summary>
	public const int TRANSFER_PASSWORD_LENGTH_SHORT = 111;
	/// <summary>
	/// 引継ぎパスワードの入力文字数が長すぎる
	/// </summary>
	public const int TRANSFER_PASSWORD_LENGTH_LONG = 112;
	/// <summary>
	/// 引継ぎパスワードのクールタイム中
	/// </summary>
	public const int TRANSFER_PASSWORD_COOLTIME = 113;
	/// <summary>
	/// 引継ぎパスワードが存在しないユーザ名を指定した
	/// </summary>
	public const int TRANSFER_PASSWORD_NOT_EXIST = 114;
	/// <summary>
	/// 引継ぎパスワードにマッチしない
	/// </summary>
	public const int TRANSFER_PASSWORD_DIFFER = 115;
	/// <summary>
	/// 引継ぎパスワードが別プラットフォームのもの
	/// </summary>
	public const int TRANSFER_PASSWORD_OTHER_PLATFORM = 116;
	/// <summary>
	/// 高負荷時のAPI接続制限
	/// </summary>
	public const int LOGIN_LIMIT_FOR_TRAFFIC = 117;
	/// <summary>
	/// 引継ぎパスワード取得後、30日以上
	/// </summary>
	public const int TRANSFER_PASSWORD_TERM_AFTER = 118;
	/// <summary>
	/// 引継ぎを許可されていない（移行者）
	/// </summary>
	public const int INVALID_USER_TRANSFER = 119;
	/// <summary>
	/// プラットフォームの不一致
	/// </summary>
	public const int IAP_PLATFORM_MISMATCH = 100300;
	/// <summary>
	/// レシートの検証に失敗（不正なレシート）
	/// </summary>
	public const int IAP_VERIFY_FAILURE = 100301;
	/// <summary>
	/// 生年月日が未登録の場合
	/// </summary>
	public const int IAP_BIRTHDATE_NOT_REGISTERED = 100311;
	/// <summary>
	/// 招待コード不正
	/// </summary>
	public const int INVITE_CODE_NOT_EXIST = 100400;
	/// <summary>
	/// 部屋作成処理に失敗（同名の部屋が存在する）
	/// </summary>
	public const int CHAT_GROUPROOM_CREATE_ALREADY_EXIST = 9900199;
	/// <summary>
	/// グループ作成クールタイム中
	/// </summary>
	public const int CHAT_GROUPROOM_CREATE_COOLTIME = 9900198;
	/// <summary>
	/// ngword(ngwordを含むメッセージを送った場合)
	/// </summary>
	public const int CHAT_NGWORD = 9900197;
	/// <summary>
	/// パスワードが違う
	/// </summary>
	public const int CHAT_GROUPROOM_PASSWORD_ERROR = 9900196;
}
