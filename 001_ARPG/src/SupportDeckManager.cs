/*
 * Sums support-card stats and computes set bonuses from static master lists that are filled
 * elsewhere; while those lists are empty, no bonus applies. GetSupportBonus counts, for each
 * condition, how many of the given cards match it. When that count reaches the condition's number,
 * each effect of the condition's effect type is applied to the cards of the active equipment set
 * in UserStatus, not to the support cards. Match treats 0 as a wildcard, and Effect turns an
 * effect into a flat or a percentage amount.
 */
using System.Collections.Generic;

// サポートデッキの能力値の計算 (サポートカードの能力と、条件を満たしたときのセット効果).
public class SupportDeckManager
{
	// マスターデータ (GetBaseData の support_condition_list / support_effect_list)
	public static List<SSvSupportCondition> mConditions = new List<SSvSupportCondition>();
	public static List<SSvSupportEffect> mEffects = new List<SSvSupportEffect>();

	// 効果の対象ステータス (SSvSupportEffect.at)
	const int AT_ATK = 1;
	const int AT_MATK = 2;
	const int AT_DEF = 3;
	const int AT_MDEF = 4;
	// 効果の操作 (SSvSupportEffect.op): 0 足す 1 割合(%)
	const int OP_RATE = 1;

	// サポートカードの能力の合計
	public static void GetSupport(CardData[] _cards, out int _atk, out int _matk, out int _def, out int _mdef)
	{
		_atk = _matk = _def = _mdef = 0;
		foreach (CardData card in _cards)
		{
			_atk += card.atk;
			_matk += card.matk;
			_def += card.def;
			_mdef += card.mdef;
		}
	}

	// 条件を満たしたセット効果の数と、その効果で使用中の装備セットのカードに足される能力
	public static int GetSupportBonus(CardData.ActorParam _sheet, CardData[] _cards, out int _atk, out int _matk, out int _def, out int _mdef)
	{
		_atk = _matk = _def = _mdef = 0;
		int bonus = 0;
		// Equipped cards come from the stock, in stock order. An equipped id with no stock card
		// contributes nothing.
		List<CardData> equiped = new List<CardData>();
		UserStatus us = Singleton<UserStatus>.GetInstance();
		if (us.cardStock != null)
		{
			foreach (CardData card in us.cardStock)
			{
				if (us.equipCardIds.Contains(card.id))
				{
					equiped.Add(card);
				}
			}
		}
		foreach (SSvSupportCondition cond in mConditions)
		{
			int num = 0;
			foreach (CardData card in _cards)
			{
				if (Match(card, cond.sub_type, cond.rarity, cond.attribute))
				{
					num++;
				}
			}
			// For example, a condition that needs 3 cards but finds 2 matches is skipped and does
			// not add to the count.
			if (num < cond.number)
			{
				continue;
			}
			// Each satisfied condition counts once, however many effects it applies.
			bonus++;
			foreach (SSvSupportEffect eff in mEffects)
			{
				if (eff.type != cond.effect_type)
				{
					continue;
				}
				foreach (CardData card in equiped)
				{
					if (!Match(card, eff.sub_type, eff.rarity, eff.attribute))
					{
						continue;
					}
					// An at value outside 1 to 4 adds nothing.
					switch (eff.at)
					{
					case AT_ATK: _atk += Effect(eff, card.atk); break;
					case AT_MATK: _matk += Effect(eff, card.matk); break;
					case AT_DEF: _def += Effect(eff, card.def); break;
					case AT_MDEF: _mdef += Effect(eff, card.mdef); break;
					}
				}
			}
		}
		return bonus;
	}

	// サポートスロット数
	public static int GetSupportSlotNumber()
	{
		return Singleton<UserStatus>.GetInstance().playerState.sslot;
	}

	// 0 はどれでも
	static bool Match(CardData _card, int _subType, int _rarity, int _attr)
	{
		// Each field must match unless its condition value is 0. For example, sub_type 0 with
		// rarity 3 matches any rarity-3 card.
		return (_subType == 0 || _subType == _card.subType)
			&& (_rarity == 0 || _rarity == _card.rarity)
			&& (_attr == 0 || _attr == (int)_card.attr);
	}

	static int Effect(SSvSupportEffect _eff, int _val)
	{
		// The rate op takes a percentage of the card's own stat, truncated toward zero; for
		// example, atk 250 with param 10 gives 25. Any other op adds param unchanged.
		return _eff.op == OP_RATE ? (int)(_val * _eff.param / 100f) : (int)_eff.param;
	}
}
