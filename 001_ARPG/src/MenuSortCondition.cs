/*
 * Packs the sort and filter window's state into one int, with each enum value at its group's base
 * bit plus its index. The group bases are method from bit 0, type from 8, attribute from 16 and
 * order from 24. mSetting holds the chosen bits and mEnable the bits whose buttons are shown, and
 * EnableSetting builds either mask from enum arrays. Show merges the forced bits in and calls
 * Refresh to draw every button. Each click updates mSetting and redraws. The getters turn the bits
 * into a sort string and filter arrays.
 */
using System.Collections.Generic;
using UnityEngine;

// 並び替え・絞り込みウィンドウ. 設定は1つの int (ビット) にまとめて覚える.
public class MenuSortCondition : MonoBehaviour
{
	public enum WIN_TYPE
	{
		EQUIP,
	}

	public enum SortMethod
	{
		Rarity,
		Atk,
		SpAtk,
		Def,
		SpDef,
	}

	// カードの sub_type (1から) と同じ並び
	public enum Type
	{
		Sword,
		Hammer,
		Staff,
		Armor,
		Helmet,
		Ring,
		Amulet,
	}

	// CardData.ATTRIBUTE の FIRE から同じ並び
	public enum Attribute
	{
		Fire,
		Water,
		Wind,
		Light,
		Dark,
		Neutral,
	}

	public enum Order
	{
		Asc,
		Desc,
	}

	// ビットの位置
	const int METHOD_BIT = 0;
	const int TYPE_BIT = 8;
	const int ATTR_BIT = 16;
	const int ORDER_BIT = 24;
	/// <summary>
	/// Every bit but the sign bit, so every button counts as selectable.
	/// </summary>
	const int ALL = 0x7fffffff;

	// 選べる(選んだ)項目
	public class EnableSetting
	{
		public int mSetting = 0;

		/// <summary>
		/// Null arrays add no bits, and repeated values set the same bit again with no effect.
		/// Example: SortMethod.Def gives bit 3, Type.Ring gives bit 13 and Order.Desc gives bit 25.
		/// </summary>
		public EnableSetting(SortMethod[] _methods, Type[] _types, Attribute[] _attrs, Order[] _orders)
		{
			if (_methods != null)
			{
				foreach (SortMethod m in _methods)
				{
					mSetting |= 1 << (METHOD_BIT + (int)m);
				}
			}
			if (_types != null)
			{
				foreach (Type t in _types)
				{
					mSetting |= 1 << (TYPE_BIT + (int)t);
				}
			}
			if (_attrs != null)
			{
				foreach (Attribute a in _attrs)
				{
					mSetting |= 1 << (ATTR_BIT + (int)a);
				}
			}
			if (_orders != null)
			{
				foreach (Order o in _orders)
				{
					mSetting |= 1 << (ORDER_BIT + (int)o);
				}
			}
		}
	}

	// 必ずオンにする項目
	public class ForceActivateSetting : EnableSetting
	{
		public ForceActivateSetting(SortMethod[] _methods, Type[] _types, Attribute[] _attrs, Order[] _orders)
			: base(_methods, _types, _attrs, _orders)
		{
		}
	}

	WIN_TYPE mWinType = WIN_TYPE.EQUIP;
	int mSetting = 0;
	/// <summary>
	/// All buttons stay enabled until Init or Show narrows the mask.
	/// </summary>
	int mEnable = ALL;
	RequestManager.RequestCb mCloseCb = null;

	public void Init()
	{
		mSetting = 0;
		mEnable = ALL;
		mCloseCb = null;
		gameObject.SetActive(false);
	}

	// _setting: 覚えている設定 (0なら _default), _enable: 選べる項目 (nullなら全部)
	public void Init(WIN_TYPE _winType, int _setting, EnableSetting _default, EnableSetting _enable)
	{
		mWinType = _winType;
		// A stored setting of 0 means nothing was saved, so the defaults are used; _default is
		// read only in that case.
		mSetting = _setting != 0 ? _setting : _default.mSetting;
		mEnable = _enable != null ? _enable.mSetting : ALL;
	}

	public void Show(WIN_TYPE _winType, int _setting, EnableSetting _enable, ForceActivateSetting _force, RequestManager.RequestCb _closeCb)
	{
		mWinType = _winType;
		// Forced bits are ORed in, so they are on when the window opens even if the saved setting
		// lacks them; later clicks can still clear them.
		mSetting = _setting | _force.mSetting;
		mEnable = _enable.mSetting;
		mCloseCb = _closeCb;
		// Refresh runs before activation, so the buttons already show the merged state when the
		// window appears.
		Refresh();
		EventListener.Get(transform.Find("CloseBtn").gameObject).mOnClick = OnClose;
		gameObject.SetActive(true);
	}

	// 選べる項目のボタンを今の設定で表示する
	void Refresh()
	{
		for (int i = 0; i <= (int)SortMethod.SpDef; i++)
		{
			// Button paths are the group name plus the enum name, e.g. Method/Atk or Type/Ring.
			SetBtn("Method/" + (SortMethod)i, METHOD_BIT + i);
		}
		for (int i = 0; i <= (int)Type.Amulet; i++)
		{
			SetBtn("Type/" + (Type)i, TYPE_BIT + i);
		}
		for (int i = 0; i <= (int)Attribute.Neutral; i++)
		{
			SetBtn("Attribute/" + (Attribute)i, ATTR_BIT + i);
		}
		for (int i = 0; i <= (int)Order.Desc; i++)
		{
			SetBtn("Order/" + (Order)i, ORDER_BIT + i);
		}
	}

	void SetBtn(string _path, int _bit)
	{
		GameObject go = transform.Find(_path).gameObject;
		// A disabled button is hidden but keeps its bit in mSetting.
		bool enable = (mEnable & (1 << _bit)) != 0;
		go.SetActive(enable);
		go.GetComponent<UISprite>().spriteName = (mSetting & (1 << _bit)) != 0 ? "SortBtnOn" : "SortBtnOff";
		// Each refresh replaces the button's handler. _bit is captured per call, so each button
		// changes only its own bit and then redraws all buttons.
		EventListener.Get(go).mOnClick = delegate(GameObject btn)
		{
			OnClickBtn(_bit);
			Refresh();
		};
	}

	// 並び替え方法・順番はどれか1つ、種類・属性は付け外し
	void OnClickBtn(int _bit)
	{
		if (_bit < TYPE_BIT)
		{
			// Method: bits 0–7 are cleared and the clicked bit is set, so exactly one method stays
			// on. Example: 0x0102 (Atk and Sword) after clicking Def (bit 3) becomes 0x0108.
			mSetting = (mSetting & ~0xff) | (1 << _bit);
		}
		else if (_bit >= ORDER_BIT)
		{
			// Order: bits 24–31 are cleared and the clicked bit is set, so Asc and Desc exclude
			// each other.
			mSetting = (mSetting & ~(0xff << ORDER_BIT)) | (1 << _bit);
		}
		else
		{
			// Type and attribute bits flip, so several can be on at once; clicking Sword twice
			// leaves it off.
			mSetting ^= 1 << _bit;
		}
	}

	void OnClose(GameObject _btn)
	{
		gameObject.SetActive(false);
		if (mCloseCb != null)
		{
			mCloseCb();
		}
	}

	public int GetSortSetting()
	{
		return mSetting;
	}

	public bool IsOrderAsc()
	{
		// Reads as ascending unless the Desc bit is set, including when neither order bit is on.
		return (mSetting & (1 << (ORDER_BIT + (int)Order.Desc))) == 0;
	}

	// CollectionSort に渡す並び替えの条件 ("メンバ ASC|DESC")
	public string GetSortCondition(bool _asc)
	{
		string[] members = { "mCardData.rarity", "mCardData.atk", "mCardData.matk", "mCardData.def", "mCardData.mdef" };
		// Falls back to rarity when no method bit is set; if several are set, the lowest index
		// wins. The direction comes from _asc, not from the order bits.
		string member = members[0];
		for (int i = 0; i < members.Length; i++)
		{
			if ((mSetting & (1 << (METHOD_BIT + i))) != 0)
			{
				member = members[i];
				break;
			}
		}
		// Example: with the Def bit on and _asc false, the result is "mCardData.def DESC".
		return member + (_asc ? " ASC" : " DESC");
	}

	// 表示する種類 (空なら全部)
	public Type[] GetTypeFilter(WIN_TYPE _winType)
	{
		List<Type> list = new List<Type>();
		for (int i = 0; i <= (int)Type.Amulet; i++)
		{
			// A type is listed only if it is both chosen and enabled, so a hidden button never
			// narrows the filter.
			if ((mSetting & mEnable & (1 << (TYPE_BIT + i))) != 0)
			{
				list.Add((Type)i);
			}
		}
		return list.ToArray();
	}

	// 表示する属性 (空なら全部)
	public Attribute[] GetAttributeFilter()
	{
		List<Attribute> list = new List<Attribute>();
		for (int i = 0; i <= (int)Attribute.Neutral; i++)
		{
			if ((mSetting & mEnable & (1 << (ATTR_BIT + i))) != 0)
			{
				list.Add((Attribute)i);
			}
		}
		return list.ToArray();
	}

	public static Type GetType(CardData _card)
	{
		// subType starts at 1 and Type at 0, so subType 1 maps to Sword.
		return (Type)(_card.subType - 1);
	}

	public static Attribute GetAttribute(CardData _card)
	{
		// Offset from FIRE, so FIRE maps to Fire (0).
		return (Attribute)(_card.attr - CardData.ATTRIBUTE.FIRE);
	}
}
