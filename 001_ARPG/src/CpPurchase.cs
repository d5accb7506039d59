// CP 購入.
public class CpPurchase
{
	// 購入画面を出しているか
	public static bool visible = false;

	// ストアの種類 (Google Play)
	private const int PLATFORM = 1;
	private const int STORE = 1;
	private const int LANG = 0;

	/// <summary>
	/// Set when a purchase starts; End runs it once and clears it.
	/// </summary>
	private static RequestManager.RequestCb s_endCb = null;
	/// <summary>
	/// The product offered in the selection window. End clears it.
	/// </summary>
	private static SSvCpProduct s_product = null;

	// CP の商品を出して、選んだものをストアで買う. 始めに _startCb、終わったら _endCb.
	public static void StartPurchasingSomeCp(RequestManager.RequestCb _endCb, RequestManager.RequestCb _startCb)
	{
		// visible blocks a second purchase flow until End resets it, so a repeated call is
		// ignored.
		if (visible)
		{
			return;
		}
		visible = true;
		s_endCb = _endCb;
		if (_startCb != null)
		{
			_startCb();
		}
		Send(IapCpProductListRequest.Create(PLATFORM, STORE), delegate(ServerWebResponse res)
		{
			SSvCpProduct[] list = ((IapCpProductListResponse)res).product_list;
			if (list == null || list.Length == 0)
			{
				Open("CpPurchaseNoProduct", End);
				return;
			}
			// With products A and B listed, only A is offered, and its name and price fill [name]
			// and [price].
			s_product = list[0];
			CommonWindow cw = MonoSingleton<CommonWindow>.GetInstance();
			// The first button leads to BuyCheck, the second to End.
			cw.Open("CpPurchaseSel", BuyCheck, End);
			cw.SetBodyReplace("[name]", s_product.item_name);
			cw.SetBodyReplace("[price]", s_product.price.ToString());
		});
	}

	// 買えるか確かめてから購入を始める.
	private static void BuyCheck()
	{
		Send(IapCpBuyCheckRequest.Create(PLATFORM, STORE, s_product.product_id), delegate(ServerWebResponse res)
		{
			IapCpBuyCheckResponse check = (IapCpBuyCheckResponse)res;
			// is_cp_buy of 0 means the server refused, and its message replaces the whole body.
			if (check.is_cp_buy == 0)
			{
				Open("CpPurchaseErr", End);
				MonoSingleton<CommonWindow>.GetInstance().SetBodyStr(check.message);
				return;
			}
			// The flow runs in order: server check, server purchase start that returns a uniq_id,
			// store purchase, then server completion.
			Send(IapStartIapPurchaseGoogleRequest.Create(LANG, PLATFORM, STORE, UnityEngine.Application.identifier, s_product.product_id), delegate(ServerWebResponse start)
			{
				Billing.Store.Purchase(s_product.product_id, ((IapStartIapPurchaseGoogleResponse)start).uniq_id, OnPurchased);
			});
		});
	}

	// ストアの答え. 支払われていなければ決済エラー.
	private static void OnPurchased(bool _paid, string _transactionId, string _receipt)
	{
		if (!_paid)
		{
			Open("CpPurchasePaymentError", End);
			return;
		}
		Send(IapCompleteIapPurchaseGoogleRequest.Create(LANG, PLATFORM, STORE, UnityEngine.Application.identifier, _transactionId, _receipt, 0), delegate(ServerWebResponse res)
		{
			IapCompleteIapPurchaseGoogleResponse complete = (IapCompleteIapPurchaseGoogleResponse)res;
			// The CP granted by the server is added to the local player state before the
			// completion window shows it in [cp].
			Singleton<UserStatus>.GetInstance().playerState.cp += complete.cp;
			Open("CpPurchaseComplete", End);
			MonoSingleton<CommonWindow>.GetInstance().SetBodyReplace("[cp]", complete.cp.ToString());
		});
	}

	private static void Open(string _key, CommonWindow.CallBack _cb)
	{
		MonoSingleton<CommonWindow>.GetInstance().Open(_key, _cb);
	}

	private static void End()
	{
		// State is reset before the callback, so the callback can start a new purchase.
		visible = false;
		s_product = null;
		if (s_endCb != null)
		{
			s_endCb();
		}
		s_endCb = null;
	}

	// 送って、成功なら onOk、失敗ならエラーを出して終わる.
	private static void Send(ServerWebRequestFunctions _funcs, System.Action<ServerWebResponse> _onOk)
	{
		ServerWebRequestFacade.Request(
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				_onOk(ServerWebAccessManager.Instance(type).GetResponseData());
			},
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				// The error window's button calls End, so the end callback still runs after a
				// failure.
				MonoSingleton<CommonWindow>.GetInstance().Open(ServerWebAccessManager.Instance(type).GetResponseData(), End);
			},
			_funcs);
	}
}
