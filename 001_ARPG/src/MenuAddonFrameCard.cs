/*
 * Shows one card's addon slots and tracks which slot is chosen as the change target. SetBegin
 * fills each slot from the card's addon list and clears the target. OnClickAddonTarget records the
 * pressed slot and turns on that slot's effect only.
 */
using UnityEngine;

// アドオン画面のカード枠 (カードのアドオンスロット).
public class MenuAddonFrameCard : Base
{
	public MenuAddonAddon[] m_addons;

	int m_targetId = -1;

	// 付け替え先に選ばれたスロット (-1: 未選択)
	public int targetId
	{
		get { return m_targetId; }
	}

	public void SetBegin(CardData _card)
	{
		gameObject.SetActive(true);
		m_targetId = -1;
		for (int i = 0; i < m_addons.Length; i++)
		{
			m_addons[i].frame = this;
			m_addons[i].id = i;
			// Slots past the card's addon count are left empty with the off frame. For example, 3
			// slots with 1 addon give on, off, off.
			m_addons[i].sprite = i < _card.addon.Count ? _card.addon[i] : null;
			m_addons[i].baseFrame = i < _card.addon.Count ? "MenuAddonFrameOn" : "MenuAddonFrameOff";
			m_addons[i].eff = false;
		}
	}

	// スロットを押した: そこを付け替え先にする
	public void OnClickAddonTarget(int _id)
	{
		m_targetId = _id;
		for (int i = 0; i < m_addons.Length; i++)
		{
			// Exactly one slot's effect stays on: the one matching the chosen id.
			m_addons[i].eff = i == _id;
		}
	}
}
