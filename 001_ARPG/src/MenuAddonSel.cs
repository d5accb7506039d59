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
			m_stones[i].SetFrame(i < _haveNum ? MenuAddonBtnStone.STATE.OFF : MenuAddonBtnStone.STATE.BUY);
		}
		SetStoneNum();
	}

	// 選んだストーンの数を表示する
	public void SetStoneNum()
	{
		int num = 0;
		for (int i = 0; i < m_stones.Length; i++)
		{
			if (m_stones[i].isSelected)
			{
				num++;
			}
			if (i < m_haveNum)
			{
				m_stones[i].SetFrame(m_stones[i].isSelected ? MenuAddonBtnStone.STATE.ON : MenuAddonBtnStone.STATE.OFF);
			}
		}
		m_stoneNum.text = num.ToString();
	}
}
