// ホーム画面: 開くときにホームのデータ (プレイヤーの状態とお知らせも) を取り, 交換メニューとログインボーナスを出す.
public class MenuHomeMain : Base
{
	// 交換メニューの何番目を開くか (-1: 指定なし)
	public static int tradeMenuIdx = -1;

	// 交換メニューのボタン順の画面 (MenuHomeSubExchange.ShopType の順)
	static readonly MenuController.MODE[] SHOP_MODES =
	{
		MenuController.MODE.ITEM_SHOP,
		MenuController.MODE.RARE_CHANGE,
		MenuController.MODE.EVENT_CHANGE,
		MenuController.MODE.EVENT_REWARD,
	};

	public MenuHomeSubExchange m_subExchange;
	public MenuLoginBonus m_loginBonus;

	/// <summary>
	/// All four requests go out at once; the exchange menu and login bonus are filled only from
	/// their callbacks, after UserStatus holds the data.
	/// </summary>
	void Awake()
	{
		RequestManager requestManager = MonoSingleton<RequestManager>.GetInstance();
		requestManager.RequestPlayerBasic();
		requestManager.RequestPlayerState();
		requestManager.RequestHome(SetSubExchange);
		requestManager.RequestLoginBonus(OpenLoginBonus);
	}

	void SetSubExchange()
	{
		// The exchange menu gets a reference back to this screen before it is filled, so its
		// buttons can call PressOpenShopBtn.
		m_subExchange.homeMain = this;
		m_subExchange.Set(Singleton<UserStatus>.GetInstance().tradeMenus);
	}

	// 今日のログインボーナスがあれば出す.
	void OpenLoginBonus()
	{
		// A login count of 0 or less means there is no bonus to show today.
		if (Singleton<UserStatus>.GetInstance().playerLoginBonus.loginNum > 0)
		{
			m_loginBonus.SetBegin();
		}
	}

	// 交換メニューのボタン: その画面でメニューシーンを開き直す.
	public void PressOpenShopBtn(int _idx)
	{
		tradeMenuIdx = _idx;
		// Indexes past the end fall back to the last mode: with four modes, index 6 opens
		// EVENT_REWARD, while tradeMenuIdx keeps 6.
		MenuController.mInitModeRedirect = SHOP_MODES[System.Math.Min(_idx, SHOP_MODES.Length - 1)];
		Dorbetor.Scene.LoadLevel("Menu", false);
	}
}
