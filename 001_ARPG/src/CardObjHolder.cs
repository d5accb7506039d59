/*
 * Shows a long card list through a fixed pool of fifteen prefab copies that are rebound as the
 * panel scrolls. DupCards builds the pool and CacheCardDetails wraps the stock in CardDetail
 * objects. PopulateCardList filters those into the shown list and binds from the top, and
 * UpdateCardsWhileScrolling rebinds when the top visible row changes. The first shown index, shown
 * count, add-on flag and selection mode are static, so every list shares them. Selection and the
 * detail window act on the same CardDetail objects the views display.
 */
using System.Collections.Generic;
using UnityEngine;

// カード一覧の1枚分の表示 (プレハブの複製). 一覧の作成・絞り込み・選択・スクロールは static で行う.
public class CardObjHolder
{
	public enum MODE
	{
		SINGLE,
		MULTI,
	}

	public enum DISP_MODE
	{
		NORMAL,
		SUPPORT,
	}

	public delegate void CardHolderNoItemDlg();

	// 一覧の絞り込み条件
	public class PopulateCardFilters
	{
		public MenuSortCondition.Type[] limitShowTypes;
		public MenuSortCondition.Attribute[] limitShowAttribute;
		public bool mAsc = true;
		// 他の装備セットのカードを灰色にする
		public bool greyIsEqByOthers = false;
		// 使用中の装備セットのカードを灰色にする
		public bool greyIsEquiped = false;
		// コスト999のカードを出さない
		public bool hideCost999 = false;
		public List<long> eqIds;
		public List<long> allEqIds;
		public List<long> spEqIds;
		public bool showAddOnIndicator = false;
	}

	// 表示するプレハブの数と並べ方
	const int VIEW_NUM = 15;
	const int COLS = 5;
	const float COL_W = 150f;
	const float ROW_H = 130f;

	public static bool mDontResetSelection = false;
	public static MODE mode = MODE.SINGLE;
	public static DISP_MODE mDispMode = DISP_MODE.NORMAL;
	/// <summary>
	/// This caps selections in MULTI mode; SINGLE mode never checks it.
	/// </summary>
	public static int MaxSelectable = GameData.SEL_CARD_MAX;

	/// <summary>
	/// Index of the card shown by the first view. It is -1 until a list is populated, and that
	/// value blocks scroll updates.
	/// </summary>
	static int mFirst = -1;
	/// <summary>
	/// Number of cards passing the filters, used for the scroll height.
	/// </summary>
	static int mCount = 0;
	static bool mShowAddOn = false;
	static GameObject mDetailWin;

	GameObject mGo;
	UILabel mName;
	UILabel mLv;
	GameObject mSelected;
	UILabel mSelectNo;
	GameObject mEqMark;
	GameObject mSpMark;
	GameObject mAddOn;
	UISprite mFrame;
	EventListener mListener;

	CardObjHolder(GameObject _go, VoidObjDelegate _select, VoidObjDelegate _detail)
	{
		mGo = _go;
		Transform tr = _go.transform;
		// The prefab must have these children. A missing one makes Find return null and the
		// GetComponent call throw.
		mName = tr.Find("Name").GetComponent<UILabel>();
		mLv = tr.Find("Lv").GetComponent<UILabel>();
		mSelected = tr.Find("Selected").gameObject;
		mSelectNo = tr.Find("Selected/No").GetComponent<UILabel>();
		mEqMark = tr.Find("EqMark").gameObject;
		mSpMark = tr.Find("SpMark").gameObject;
		mAddOn = tr.Find("AddOn").gameObject;
		mFrame = _go.GetComponent<UISprite>();
		mListener = EventListener.Get(_go);
		mListener.mOnClickObj = _select;
		// 長押しで詳細
		mListener.mOnLongPress = delegate(GameObject go) { _detail(go, mListener.mObj); };
	}

	public void Uninit()
	{
		mListener.mOnClickObj = null;
		mListener.mOnLongPress = null;
		mListener = null;
		mGo = null;
	}

	void SetData(CardDetail _d, bool _showAddOn)
	{
		mListener.mObj = _d;
		// A null detail hides the view; Bind passes null to pool views past the end of the list.
		mGo.SetActive(_d != null);
		if (_d == null)
		{
			return;
		}
		mName.text = _d.mCardData.name;
		mLv.text = _d.mCardData.level.ToString();
		mSelected.SetActive(_d.isSelected);
		mSelectNo.text = _d.isSelected ? _d.selectNo.ToString() : string.Empty;
		mEqMark.SetActive(_d.isEquiped);
		// The support mark appears only in SUPPORT display mode.
		mSpMark.SetActive(mDispMode == DISP_MODE.SUPPORT && _d.isSpEquiped);
		mAddOn.SetActive(_showAddOn && _d.mCardData.addon.Count > 0);
		mFrame.color = _d.isGrey ? ArpgExtensions.mColorGray : ArpgExtensions.mColorWhite;
	}

	// スクロール範囲をカードの数に合わせるためのウィジェット
	public static UIWidget AttachScrollAreaHack(GameObject _list)
	{
		GameObject go = new GameObject("ScrollAreaHack");
		go.transform.parent = _list.transform;
		UIWidget w = go.AddComponent<UIWidget>();
		w.pivot = UIWidget.Pivot.Top;
		return w;
	}

	public static void UpdateScrollAreaHack(UIWidget _w, int _addRows)
	{
		// Rounds the card count up to whole rows. 12 cards give (12+4)/5 = 3 rows, plus _addRows 1
		// makes 4 rows, which is 520 high.
		int rows = (mCount + COLS - 1) / COLS + _addRows;
		_w.height = (int)(rows * ROW_H);
	}

	// プレハブを表示数だけ複製する
	public static void DupCards(ref CardObjHolder[] _vobjs, GameObject _prefab, Transform _owner, GameObject _list, VoidObjDelegate _select, VoidObjDelegate _detail)
	{
		_vobjs = new CardObjHolder[VIEW_NUM];
		for (int i = 0; i < VIEW_NUM; i++)
		{
			GameObject go = (GameObject)Object.Instantiate(_prefab);
			go.name = "Card" + i;
			go.transform.parent = _list.transform;
			_vobjs[i] = new CardObjHolder(go, _select, _detail);
			go.SetActive(false);
		}
		mFirst = -1;
	}

	public static void CacheCardDetails(ref List<CardDetail> _dobjs, List<CardData> _stock)
	{
		// Always creates a new list, left empty when the stock is null.
		_dobjs = new List<CardDetail>();
		if (_stock == null)
		{
			return;
		}
		foreach (CardData card in _stock)
		{
			_dobjs.Add(new CardDetail(card));
		}
	}

	public static void UpdateMySpEqMarker(ref List<CardDetail> _dobjs, List<long> _eqIds, List<long> _spIds)
	{
		foreach (CardDetail d in _dobjs)
		{
			// A null ID list counts as no match.
			d.isEquiped = _eqIds != null && _eqIds.Contains(d.mCardData.id);
			d.isSpEquiped = _spIds != null && _spIds.Contains(d.mCardData.id);
		}
	}

	// 所持カードから無くなったカードを一覧から除く
	public static void DetroyRemoveEqCard(List<CardDetail> _dobjs)
	{
		List<CardData> stock = Singleton<UserStatus>.GetInstance().cardStock;
		// Keeps only details whose card is still in the user's stock. With no stock, every detail
		// is removed.
		_dobjs.RemoveAll(d => stock == null || !stock.Contains(d.mCardData));
	}

	public static void PopulateCardList(GameObject _go, List<CardDetail> _dobjs, CardObjHolder[] _vobjs, List<CardDetail> _filtered,
		PopulateCardFilters _filters, System.Predicate<CardDetail> _extraFilter, CardHolderNoItemDlg _noItemCb)
	{
		_filtered.Clear();
		foreach (CardDetail d in _dobjs)
		{
			CardData card = d.mCardData;
			// A null or empty filter array means no limit on that field.
			if (_filters.limitShowTypes != null && _filters.limitShowTypes.Length > 0
				&& System.Array.IndexOf(_filters.limitShowTypes, MenuSortCondition.GetType(card)) < 0)
			{
				continue;
			}
			if (_filters.limitShowAttribute != null && _filters.limitShowAttribute.Length > 0
				&& System.Array.IndexOf(_filters.limitShowAttribute, MenuSortCondition.GetAttribute(card)) < 0)
			{
				continue;
			}
			if (_filters.hideCost999 && card.cost == 999)
			{
				continue;
			}
			if (_extraFilter != null && !_extraFilter(d))
			{
				continue;
			}
			// Grey is recomputed on every populate, from whichever of the two grey rules are on.
			d.isGrey = (_filters.greyIsEquiped && _filters.eqIds != null && _filters.eqIds.Contains(card.id))
				|| (_filters.greyIsEqByOthers && _filters.allEqIds != null && _filters.allEqIds.Contains(card.id));
			_filtered.Add(d);
		}
		mCount = _filtered.Count;
		mShowAddOn = _filters.showAddOnIndicator;
		// The no-item callback runs before the empty list is bound.
		if (_filtered.Count == 0 && _noItemCb != null)
		{
			_noItemCb();
		}
		// Each populate starts again at the top of the list.
		mFirst = 0;
		Bind(_vobjs, _filtered);
	}

	static void Bind(CardObjHolder[] _vobjs, List<CardDetail> _filtered)
	{
		for (int i = 0; i < _vobjs.Length; i++)
		{
			int n = mFirst + i;
			CardDetail d = n < _filtered.Count ? _filtered[n] : null;
			_vobjs[i].SetData(d, mShowAddOn);
			// Position comes from the card index n, not the view index. For example, n = 7 gives
			// column 2 (x = 300) and row 1 (y = -130).
			_vobjs[i].mGo.transform.localPosition = new Vector3((n % COLS) * COL_W, -(n / COLS) * ROW_H, 0f);
		}
	}

	// スクロールで見えている行が変わったら表示し直す
	public static void UpdateCardsWhileScrolling(GameObject _go, UIPanel _panel, CardObjHolder[] _vobjs, List<CardDetail> _filtered)
	{
		// Panel y divided by row height gives the top row, and times COLS gives its first card. So
		// y 300 gives row 2 and first card 10, and a negative y clamps to 0.
		int first = Mathf.Max(0, (int)(_panel.transform.localPosition.y / ROW_H)) * COLS;
		// Skips the rebind when the row is unchanged or no list has been populated yet.
		if (first == mFirst || mFirst < 0)
		{
			return;
		}
		mFirst = first;
		Bind(_vobjs, _filtered);
	}

	public static void UpdateCurrentCards(GameObject _go, UIPanel _panel, CardObjHolder[] _vobjs, List<CardDetail> _filtered, List<CardDetail> _a, List<CardDetail> _b)
	{
		Bind(_vobjs, _filtered);
	}

	public static void ResetSelections(List<CardDetail> _dobjs, List<CardDetail> _filtered, CardObjHolder[] _vobjs, List<CardData> _selections, bool _resetDObj)
	{
		// When _resetDObj is false, the detail flags stay and only the selection list is cleared.
		if (_resetDObj)
		{
			foreach (CardDetail d in _dobjs)
			{
				d.isSelected = false;
				d.selectNo = 0;
			}
		}
		if (_selections != null)
		{
			_selections.Clear();
		}
		Bind(_vobjs, _filtered);
	}

	// カードを選ぶ/選びを外す. 選べる数を超える・灰色のカードは選べない (false)
	public static bool SelectCardNew(CardObjHolder[] _vobjs, ref List<CardData> _selections, CardDetail _cd, List<CardDetail> _dobjs, List<CardDetail> _filtered)
	{
		// A selected card is always deselected, even when it is grey.
		if (_cd.isSelected)
		{
			_selections.Remove(_cd.mCardData);
			_cd.isSelected = false;
		}
		else
		{
			if (_cd.isGrey)
			{
				return false;
			}
			// SINGLE mode clears every other selection first, so the new card becomes the only
			// one.
			if (mode == MODE.SINGLE)
			{
				foreach (CardDetail d in _dobjs)
				{
					d.isSelected = false;
				}
				_selections.Clear();
			}
			else if (_selections.Count >= MaxSelectable)
			{
				SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_touch_no01");
				return false;
			}
			_selections.Add(_cd.mCardData);
			_cd.isSelected = true;
		}
		// 選んだ順番を振り直す
		foreach (CardDetail d in _dobjs)
		{
			// Numbers follow the selection list order. With A, B and C selected, removing B
			// renumbers C from 3 to 2.
			d.selectNo = d.isSelected ? _selections.IndexOf(d.mCardData) + 1 : 0;
		}
		Bind(_vobjs, _filtered);
		return true;
	}

	// カード詳細ウィンドウ (閉じたら _closeCb)
	public static void DetailCard(CardData _card, bool _canLock, System.Action<CardData> _closeCb)
	{
		if (mDetailWin == null)
		{
			// Cached on first use. GameObject.Find only returns active objects, so the window must
			// be active at that moment.
			mDetailWin = GameObject.Find("CardDetailWindow");
		}
		GameObject win = mDetailWin;
		Transform tr = win.transform;
		tr.Find("Name").GetComponent<UILabel>().text = _card.name;
		tr.Find("Lv").GetComponent<UILabel>().text = _card.level.ToString();
		tr.Find("Atk").GetComponent<UILabel>().text = _card.atk.ToString();
		tr.Find("MAtk").GetComponent<UILabel>().text = _card.matk.ToString();
		tr.Find("Def").GetComponent<UILabel>().text = _card.def.ToString();
		tr.Find("MDef").GetComponent<UILabel>().text = _card.mdef.ToString();
		// The click handler is replaced on each open, so only the latest card's close callback is
		// live.
		EventListener.Get(tr.Find("CloseBtn").gameObject).mOnClick = delegate(GameObject go)
		{
			win.SetActive(false);
			_closeCb(_card);
		};
		win.SetActive(true);
	}

	public static void DetailCard(int _id, bool _canLock, System.Action<CardData> _closeCb)
	{
		foreach (CardData card in Singleton<UserStatus>.GetInstance().cardStock)
		{
			// The int id is compared with the long card id. If no card matches, no window opens.
			if (card.id == _id)
			{
				DetailCard(card, _canLock, _closeCb);
				return;
			}
		}
	}
}
