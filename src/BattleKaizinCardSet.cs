/*
 * Holds one set of battle cards and turns it into damage figures. The constructor copies the given
 * list, so the set keeps its cards even after the caller clears its own list. Each action-list
 * method makes one CardAttackAction per card, in list order, keyed by the card's slot index and
 * optionally adjusted by the mission damage adjuster.
 */
using System;
using System.Collections.Generic;

public class BattleKaizinCardSet
{
	public List<BattleKaizinCard> _battleKaizinCardList { get; private set; }

	public BattleKaizinCardSet(List<BattleKaizinCard> battleKaizinCardList)
	{
		_battleKaizinCardList = new List<BattleKaizinCard>();
		_battleKaizinCardList.AddRange(battleKaizinCardList);
	}

	public BattleKaizinCardSet(BattleKaizinCardSet battleKaizinCardSet)
		: this(battleKaizinCardSet._battleKaizinCardList)
	{
	}

	/// <summary> カードが全ての場合のデッキ時点攻撃威力を求めます。 </summary>
	public int GetDeckAttackDamage(int deckSkillAtk)
	{
		int damage = 0;

		foreach (BattleKaizinCard kaizin_card in _battleKaizinCardList)
		{
			int addDamage = kaizin_card.GetAtkPower() +  kaizin_card.GetSkillPower() + deckSkillAtk;
			damage += addDamage;
		}

		return damage;
	}

	/// <summary> 攻撃用のカードアクションリストを求めます。 </summary>
	public void GetCardAttackActionList(float damageMul, int offensePower, int deckSkillAtk, out List<CardAction> cardAttackActionList, BattleMissionConditionDamageAdjust battleMissionConditionDamageAdjust = null)
	{
		cardAttackActionList = new List<CardAction>();

		foreach (BattleKaizinCard kaizinCard in _battleKaizinCardList)
		{
			// The multiplier applies to card attack plus offensePower before flooring: atk 10,
			// offense 5, mul 1.5 gives floor(22.5) = 22, then skill power and deckSkillAtk are
			// added unscaled.
			int damage = (int)Math.Floor((kaizinCard.GetAtkPower() + offensePower) * damageMul) +  kaizinCard.GetSkillPower() + deckSkillAtk;

			if (battleMissionConditionDamageAdjust != null)
			{
				damage = battleMissionConditionDamageAdjust.AdjustTypeDamage(damage, kaizinCard._battleKaizinCardData._id);
			}

			CardAttackAction cardAttackAction = new CardAttackAction(kaizinCard._battleSlotIndex, damage);
			cardAttackActionList.Add(cardAttackAction);
		}
	}

	public void GetCardCountAttackActionList(float damageMul, int offensePower, int deckSkillAtk, int curOppenKaizinCardDeckPower, out List<CardAction> cardAttackActionList, BattleMissionConditionDamageAdjust battleMissionConditionDamageAdjust = null)
	{
		cardAttackActionList = new List<CardAction>();

		// Each card gets an integer share of the opponent deck power, e.g. 100 over 3 cards gives
		// 33; an empty set throws DivideByZeroException here.
		int dividPower = curOppenKaizinCardDeckPower / _battleKaizinCardList.Count;

		foreach (BattleKaizinCard kaizinCard in _battleKaizinCardList)
		{
			// Only offensePower is scaled here: atk 10, offense 5, mul 1.5 gives floor(17.5) = 17,
			// then skill power, deckSkillAtk and the share are added.
			int damage = (int)Math.Floor(kaizinCard.GetAtkPower() + (offensePower * damageMul)) + kaizinCard.GetSkillPower() + deckSkillAtk + dividPower;

			if (battleMissionConditionDamageAdjust != null)
			{
				damage = battleMissionConditionDamageAdjust.AdjustTypeDamage(damage, kaizinCard._battleKaizinCardData._id);
			}

			CardAttackAction cardAttackAction = new CardAttackAction(kaizinCard._battleSlotIndex, damage);
			cardAttackActionList.Add(cardAttackAction);
		}
	}
}
