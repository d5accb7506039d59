/*
 * Lets the player select addon stones. The first _haveNum buttons are owned stones; the rest are
 * bought with CP. The stone buttons call SetStoneNum after selection changes. It recounts owned
 * and bought selections, cancels the purchase selections when CP cannot cover them, and shows the
 * total.
 */
using UnityEngine;

// アドオン画面のアドオンストーン選択.
public class MenuAddonSel : Base
{
	public MenuAddonBtnStone[] m_stones;
	public UILabel m_stoneNum;

	int m_haveNum;

	// _haveNum: 持っているアドオンストーンの数 (足りない分は購入ボタン)
	public void SetBegin(int _haveNum)
	{
		gameObject.SetActive(true);
		m_haveNum = _haveNum;
		for (int i = 0; i < m_stones.Length; i++)
		{
			m_stones[i].m_addonSel = this;
			m_stones[i].m_id = i;
			m_stones[i].isSelected = false;
			// Buttons past the owned count start in the BUY state.
			m_stones[i].SetFrame(i < _haveNum ? MenuAddonBtnStone.STATE.OFF : MenuAddonBtnStone.STATE.BUY);
		}
		SetStoneNum();
	}

	// 選んだストーンの数を表示する. 持っていない分は CP で買う: CP が足りなければ選択を戻して CP の購入を出す
	public void SetStoneNum()
	{
		int num = 0;
		int buyNum = 0;
		for (int i = 0; i < m_stones.Length; i++)
		{
			if (i < m_haveNum)
			{
				if (m_stones[i].isSelected)
				{
					num++;
				}
				// Only owned buttons switch between ON and OFF; purchase buttons keep the BUY
				// frame.
				m_stones[i].SetFrame(m_stones[i].isSelected ? MenuAddonBtnStone.STATE.ON : MenuAddonBtnStone.STATE.OFF);
			}
			else if (m_stones[i].isSelected)
			{
				buyNum++;
			}
		}
		UserStatus us = Singleton<UserStatus>.GetInstance();
		// For example, with addonStoneCp 50, two bought stones need 100 CP; with 80 CP every
		// purchase selection is cleared and the CP shop opens.
		if (us.playerState.cp < buyNum * us.playerHomePub.addonStoneCp)
		{
			for (int i = m_haveNum; i < m_stones.Length; i++)
			{
				m_stones[i].isSelected = false;
			}
			buyNum = 0;
			CpPurchase.StartPurchasingSomeCp(null, null);
		}
		// The total counts owned selections plus purchases that can be paid for.
		m_stoneNum.text = (num + buyNum).ToString();
	}
}
