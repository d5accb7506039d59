/// <summary>
/// Integer bonus code constants; NONE (0) means no code.
/// </summary>
public class BonuscodeDef { 
	public const int NONE = 0; // なし
	public const int UNIQ_CODE_TEST = 1000; // ユニークコードのテスト
	public const int COMMON_CODE_TEST = 2000; // 共通コードのテスト
}
