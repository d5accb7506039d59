// メニューシーンの画面切り替え.
public class MenuController : Base
{
	public enum MODE
	{
		NO,
		TRAIN,
		EVOLUTION,
		ADDON,
		PHARMACY,
		MAGIC,
		EQUIP,
		GACHA,
		ITEM_SHOP,
		RARE_CHANGE,
		EVENT_CHANGE,
		EVENT_REWARD,
	}

	// シーン読み込み後に開く画面
	public static MODE mInitModeRedirect = MODE.NO;

	// 画面のステップ (マッチングから戻るとき)
	public enum STEP
	{
		NO,
	}

	// 並び替えウィンドウ (シーンの MenuSortCondition)
	public static MenuSortCondition mMenuSortCondition = null;

	// 鍛冶屋の画面を閉じてホームへ戻る
	public void BlackSmith2Home()
	{
		MenuArtifactSel artifactSel = GetComponentInChildren<MenuArtifactSel>();
		if (artifactSel != null)
		{
			artifactSel.SetEnd();
		}
	}
}
