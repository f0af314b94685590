using System;
using System.Collections.Generic;
using Skill;

/// <summary>
/// One card's skill: checks the skill table's conditions (InvokeType against OpType and a value), turns
/// its effects (ApplyType) into SkillActions, and keeps the fired skill for its turns. A card's skill
/// does not fire again while it lasts.
/// </summary>
public class BattleSkillMgr
{
	private BattleKaizinCard _battleKaizinCard;
	private BattleKaizinCardDeck _battleKaizinCardDeck;

	// The skill that fired and still lasts, and whether it fired this turn.
	private BattleSkill _activeSkill = null;
	private bool _isNewSkill = false;

	public bool _usedSkill { get; set; }

	public BattleSkillMgr(BattleKaizinCard battleKaizinCard, BattleKaizinCardDeck battleKaizinCardDeck)
	{
		_battleKaizinCard = battleKaizinCard;
		_battleKaizinCardDeck = battleKaizinCardDeck;
	}

	public bool CanActive(int skillDbId, int skillLv, InputSkillParam param)
	{
		if (skillDbId < 0 || _usedSkill)
		{
			return false;
		}
		KaizinSkillDb skillDb = KaizinSkillDbMgr.Instance.GetKaizinSkillDb(skillDbId);
		if (skillDb == null || skillDb.actList == null || skillDb.actList.Count == 0)
		{
			return false;
		}
		if (skillDb.condiList != null)
		{
			foreach (CondiData condiData in skillDb.condiList)
			{
				if (!IsSatisfied(condiData, param))
				{
					return false;
				}
			}
		}
		return true;
	}

	private bool IsSatisfied(CondiData condiData, InputSkillParam param)
	{
		switch ((InvokeType)condiData.invokeType)
		{
			case InvokeType.InvokeProb:
				// value is the percent chance.
				return ClientCommonFunc.GetRandomFloat() * 100f < condiData.value;
			case InvokeType.AllHp:
				return Compare((OpType)condiData.opType, GetPercent(param._curGuts, param._maxGuts), condiData.value);
			case InvokeType.EnemyHp:
				return Compare((OpType)condiData.opType, GetPercent(param._enemyGuts, param._enemyMaxGuts), condiData.value);
			case InvokeType.SlotPattern:
				return Compare((OpType)condiData.opType, (int)TacticsMachSlotPatternDbMgr.GetTmSlotPattern(param._slotPatternId), condiData.value);
		}
		return false;
	}

	private static int GetPercent(int guts, int maxGuts)
	{
		return (maxGuts > 0) ? guts * 100 / maxGuts : 0;
	}

	private static bool Compare(OpType opType, int lhs, int rhs)
	{
		switch (opType)
		{
			case OpType.Lower:
				return lhs <= rhs;
			case OpType.Equal:
				return lhs == rhs;
			case OpType.Upper:
				return lhs >= rhs;
		}
		return false;
	}

	public BattleSkill MakeSkill(int skillDbId, int skillLv, ActorType actorType)
	{
		KaizinSkillDb skillDb = KaizinSkillDbMgr.Instance.GetKaizinSkillDb(skillDbId);
		BattleSkill battleSkill = new BattleSkill(skillDbId, Math.Max(1, skillDb.turn));
		foreach (ActData actData in skillDb.actList)
		{
			// An effect grows by lvUpPercent for each skill level above the first.
			int value = actData.value * (100 + skillDb.lvUpPercent * Math.Max(0, skillLv - 1)) / 100;
			battleSkill._actionList.Add(MakeSkillAction(actData, value, actorType));
		}
		battleSkill.PostProcessAfterCreated();
		_activeSkill = battleSkill;
		_isNewSkill = true;
		return battleSkill;
	}

	private SkillAction MakeSkillAction(ActData actData, int value, ActorType actorType)
	{
		BattleKaizinCardData cardData = _battleKaizinCard._battleKaizinCardData;
		ApplyTarget target = (ApplyTarget)actData.target;
		ApplyGroupType applyGroupType = ApplyGroupType.Atk;
		int amount = 0;
		switch ((ApplyType)actData.applyType)
		{
			case ApplyType.IncAtkPercent:
				amount = cardData._attackPower * value / 100;
				break;
			case ApplyType.IncAtkFixed:
				amount = value;
				break;
			case ApplyType.IncAtkFromHpPercent:
				amount = cardData._maxGuts * value / 100;
				break;
			case ApplyType.IncAtkFromDeckCurHpPercent:
				amount = (int)_battleKaizinCardDeck._curGuts * value / 100;
				break;
			case ApplyType.IncHpFixed:
				applyGroupType = ApplyGroupType.Hp;
				amount = value;
				break;
			case ApplyType.IncHpFromAtkPercent:
				applyGroupType = ApplyGroupType.Hp;
				amount = cardData._attackPower * value / 100;
				break;
			case ApplyType.IncHpFromHpPercent:
				applyGroupType = ApplyGroupType.Hp;
				amount = cardData._maxGuts * value / 100;
				break;
			case ApplyType.IncHpFromDeckHpPercent:
				applyGroupType = ApplyGroupType.Hp;
				amount = _battleKaizinCardDeck._maxGuts * value / 100;
				break;
			case ApplyType.IncAtkPercentByKzTypeCnt:
				amount = cardData._attackPower * value * GetOwnTypeCount() / 100;
				break;
			case ApplyType.IncHpPercentByKzTypeCnt:
				applyGroupType = ApplyGroupType.Hp;
				amount = _battleKaizinCardDeck._maxGuts * value * GetOwnTypeCount() / 100;
				break;
			case ApplyType.IncAtkPercentByBuffAction:
				// Only while the deck has a buff for the action that extraValue names.
				amount = (_battleKaizinCardDeck.GetActionBuffRatio((ActionType)actData.extraValue) > 0f) ? cardData._attackPower * value / 100 : 0;
				break;
			case ApplyType.IncHpPercentByBuffAction:
				applyGroupType = ApplyGroupType.Hp;
				amount = (_battleKaizinCardDeck.GetActionBuffRatio((ActionType)actData.extraValue) > 0f) ? _battleKaizinCardDeck._maxGuts * value / 100 : 0;
				break;
			case ApplyType.IncBuffRatioFixed:
				// A percent, for the action that extraValue names.
				applyGroupType = ApplyGroupType.BuffRatio;
				amount = value;
				break;
		}
		// Guts taken from the enemy are a negative change to its deck.
		TargetActorType targetActorType = ClientLogicFunc.GetOurTargetActorType(actorType);
		if (target == ApplyTarget.Enemy)
		{
			targetActorType = ClientLogicFunc.GetOpponentTargetActorType(actorType);
			if (applyGroupType == ApplyGroupType.Hp)
			{
				amount = -amount;
			}
		}
		return new SkillAction(actorType, targetActorType, applyGroupType, target, amount, actData.extraValue, _battleKaizinCard._kzCardSetIndex, _battleKaizinCard._battleSlotIndex);
	}

	private int GetOwnTypeCount()
	{
		KaizinCardDbData dbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_battleKaizinCard._battleKaizinCardData._id);
		return (dbData != null) ? _battleKaizinCardDeck.GetKaizinTypeCount((KaizinType)dbData.kaizinType) : 0;
	}

	/// <summary>
	/// The skill fired in an earlier turn that still lasts, with its turn counted; a skill on the
	/// card itself acts only when its row does.
	/// </summary>
	public List<BattleSkill> ActivateSkills(int curKzCardSetIndex)
	{
		List<BattleSkill> skillList = new List<BattleSkill>();
		if (_activeSkill == null || _isNewSkill || _activeSkill._remainedTurn <= 0)
		{
			return skillList;
		}
		if (_activeSkill.IsMySelfSkill() && _battleKaizinCard._kzCardSetIndex != curKzCardSetIndex)
		{
			return skillList;
		}
		_activeSkill.DecTurn();
		_activeSkill.RemoveNameCapIdToFirstAction();
		skillList.Add(_activeSkill);
		return skillList;
	}

	/// <summary>
	/// Ends the turn: a skill with no turns left is over and the card may fire again.
	/// </summary>
	public void ProcessTurn(int skillDbId, int skillLv)
	{
		_isNewSkill = false;
		if (_activeSkill != null && _activeSkill._remainedTurn <= 0)
		{
			_activeSkill = null;
			_usedSkill = false;
		}
	}
}
