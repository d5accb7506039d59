/*
 * Builds the smithing material panel. SetBegin merges matCards into one row per stdId and compares
 * each needed count with the cards of that stdId in the user's cardStock. When checkWzInventory is
 * set, it marks rows that fall short. It then hides unused rows and writes the price. isShortMat
 * reports whether the last SetBegin found any shortage.
 */
using System.Collections.Generic;
using UnityEngine;

// 鍛冶屋画面の素材リスト (必要数と所持数、料金).
public class MenuMatListFrameS : MenuBase
{
	public bool useAddIcon = true;
	// 所持数を調べて足りなければ印を出す
	public bool checkWzInventory = false;
	public bool cardItemMixed = false;
	public bool matItemSelectable = true;
	public bool isBelong2Temple = false;

	public List<CardData> matCards = new List<CardData>();

	bool mIsShortMat = false;

	public bool isShortMat
	{
		get { return mIsShortMat; }
	}

	public void SetBegin(int _price, int _nextLv, bool _isArtifact, bool _isShow)
	{
		Transform list = transform.Find("MatList");
		// 同じ素材はまとめて1行
		List<int> ids = new List<int>();
		List<int> nums = new List<int>();
		foreach (CardData mat in matCards)
		{
			// ids and nums stay parallel, with nums[i] counting cards whose stdId is ids[i]; for
			// example stdIds 5, 7, 5 give ids {5, 7} and nums {2, 1}.
			int i = ids.IndexOf(mat.stdId);
			if (i < 0)
			{
				ids.Add(mat.stdId);
				nums.Add(1);
			}
			else
			{
				nums[i]++;
			}
		}
		// Reset before the loop so a shortage from an earlier call does not carry over.
		mIsShortMat = false;
		for (int i = 0; i < ids.Count; i++)
		{
			int have = HaveNum(ids[i]);
			// With checkWzInventory off, no row is marked and isShortMat stays false; the label
			// still reads held/needed, e.g. 1/2.
			bool isShort = checkWzInventory && have < nums[i];
			mIsShortMat |= isShort;
			Transform row = list.Find("Mat" + i);
			row.gameObject.SetActive(true);
			row.Find("Num").GetComponent<UILabel>().text = have + "/" + nums[i];
			row.Find("Short").gameObject.SetActive(isShort);
		}
		// Rows from index ids.Count onward have no material this time, so they are hidden.
		for (int i = ids.Count; i < list.childCount; i++)
		{
			list.GetChild(i).gameObject.SetActive(false);
		}
		transform.Find("Price").GetComponent<UILabel>().text = _price.ToString();
		gameObject.SetActive(_isShow);
	}

	public void SetEnd()
	{
		m_isDecide = false;
	}

	// 所持カードの中のその素材の数
	int HaveNum(int _stdId)
	{
		// A null stock counts as zero held.
		int num = 0;
		List<CardData> stock = Singleton<UserStatus>.GetInstance().cardStock;
		if (stock != null)
		{
			foreach (CardData card in stock)
			{
				if (card.stdId == _stdId)
				{
					num++;
				}
			}
		}
		return num;
	}
}
