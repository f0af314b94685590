using System;
using System.Collections.Generic;

/// <summary>
/// Base of the card battle scenes: holds both decks and runs the battle turn by turn. A turn rolls
/// the tactics slot, fires the skills, lets the user deck act by the pattern (or the all-out attack)
/// and the opponent answer (countered after a provoke), rotates the rows and decides the result.
/// The entered battle owns the turn, all-out attack and result requests.
/// </summary>
public abstract class BattleScene : Scene
{
	// The gauge that one turn fills toward the all-out attack (full at 1).
	public const float AllOutAttackValuePerTurn = 0.2f;

	public BattleRewardData _battleRewardData;
	public BattleData _battleData;
	public UserKaizinCardDeck _userKaizinCardDeck;
	public OpponentKaizinCardDeck _opponentKaizinCardDeck;
	public BattleResultType _battleResult { get; set; }
	public int _maxDamage;
	public int _turnCount;
	public float _allOutAttackValue;
	public int _consumedBattleEnergy;
	public int _slotPatternProbId;
	public List<Entity.BattlePlayer> _friendInfoList = new List<Entity.BattlePlayer>();
	public List<MiscCmd_CardReward> _tutorialCardRewardList;

	public BattleScene(ClientLogic clientLogic, SceneId sceneId) : base(clientLogic, sceneId)
	{
		_battleResult = BattleResultType.InvalidResultType;
	}

	protected virtual void SaveBattle()
	{
	}

	public virtual void ClearBattleSaveData()
	{
	}

	protected virtual int GetRandomSlotPatternId()
	{
		return TacticsMachSlotPatternDbMgr.Instance.GetRandomSlotPatternId(_slotPatternProbId, false);
	}

	public BattleType GetBattleType()
	{
		return (_battleData != null) ? _battleData._battleType : BattleType.InvalidType;
	}

	public BattleKaizinCardDeck GetKaizinCardDeck(ActorType actorType)
	{
		if (actorType == ActorType.User)
		{
			return _userKaizinCardDeck;
		}
		return _opponentKaizinCardDeck;
	}

	private BattleKaizinCardDeck GetKaizinCardDeck(TargetActorType targetActorType)
	{
		return GetKaizinCardDeck((targetActorType == TargetActorType.User) ? ActorType.User : ActorType.Opponent);
	}

	// The battle energy that a request spent, as its changes tell (0 where they tell none).
	public int CalcSpentBattleEnergy(Entity.UnifiedChanged uc)
	{
		return (uc != null && uc.battleEnergy != null) ? -uc.battleEnergy.delta : 0;
	}

	public void UpdateComsumedBattleEnergy(int battleEnergy)
	{
		_consumedBattleEnergy += battleEnergy;
	}

	/// <summary>
	/// Starts a battle once both decks are built: the helpers join the support actions, the turn
	/// count, result and gauge start over, and this scene answers the battle's requests.
	/// </summary>
	protected void HandleEnterBattle(List<Entity.BattlePlayer> helpers, CallbackType callback)
	{
		_friendInfoList = new List<Entity.BattlePlayer>();
		if (helpers != null)
		{
			_friendInfoList.AddRange(helpers);
		}
		_slotPatternProbId = ClientLogicConst._data.TacticsMachSlotPatternProbId;
		_turnCount = 0;
		_maxDamage = 0;
		_consumedBattleEnergy = 0;
		_allOutAttackValue = 0f;
		_battleResult = BattleResultType.InvalidResultType;
		_battleRewardData.Clear();

		ClCvEventMgr.HandleReqTmResultDataCvEvent = HandleReqTmResultDataCvEvent;
		ClCvEventMgr.HandleReqAllOutAttackEvent = HandleReqAllOutAttackEvent;
		ClCvEventMgr.HandleReqBattleResultEvent = HandleReqBattleResultEvent;

		if (callback != null)
		{
			callback();
		}
	}

	/// <summary>
	/// One turn, on the lever: the slot's pattern and the turn's actions go back to the screen.
	/// </summary>
	protected virtual void HandleReqTmResultDataCvEvent(EventArgs eventArgs)
	{
		// Both sides standing again (a battle mission's next round, or its continue): the battle goes on.
		if (_userKaizinCardDeck.IsAlive() && _opponentKaizinCardDeck.IsAlive())
		{
			_battleResult = BattleResultType.InvalidResultType;
		}
		int slotPatternId = GetRandomSlotPatternId();
		List<ActionCvData> actionCvDataList = ProcessBattleTurn(slotPatternId);

		TacticsMachResultCvData tacticsMachResultCvData = new TacticsMachResultCvData(slotPatternId, MakeSlotIdDataList(slotPatternId), SlotMatchLineType.Center, null, 0, actionCvDataList, _allOutAttackValue);
		ClCvEventMgr.SendResTmResultDataCvEvent(new ClCvEventMgr.ResTmResultDataCvEventArgs(tacticsMachResultCvData));
		SaveBattle();
	}

	/// <summary>
	/// The turn's rules: skills, the user deck's action, the opponent's answer and the counter, then
	/// the rows rotate and the result is decided. Returns what the screen shows, in order.
	/// </summary>
	public List<ActionCvData> ProcessBattleTurn(int slotPatternId)
	{
		List<ActionCvData> actionCvDataList = new List<ActionCvData>();
		if (_battleResult != BattleResultType.InvalidResultType)
		{
			return actionCvDataList;
		}
		_turnCount++;

		ProcessSkills(_userKaizinCardDeck, _opponentKaizinCardDeck, slotPatternId, actionCvDataList);
		ProcessSkills(_opponentKaizinCardDeck, _userKaizinCardDeck, -1, actionCvDataList);

		if (_userKaizinCardDeck.IsAlive() && _opponentKaizinCardDeck.IsAlive())
		{
			Action userAction = _userKaizinCardDeck.MakeAction(slotPatternId);
			AddActionCvData(_opponentKaizinCardDeck.HandleAction(userAction), actionCvDataList);
		}

		if (_userKaizinCardDeck.IsAlive() && _opponentKaizinCardDeck.IsAlive())
		{
			Action opponentAction = _opponentKaizinCardDeck.MakeAction();
			// The provoke evades the hit and turns it into a counter.
			bool isEvaded = _userKaizinCardDeck._isEvasionState && opponentAction is AttackAction;
			AddActionCvData(_userKaizinCardDeck.HandleAction(opponentAction), actionCvDataList);
			if (isEvaded && _opponentKaizinCardDeck.IsAlive())
			{
				int opponentDamage = (opponentAction as AttackAction).GetTotalDamage();
				CounterAttackAction counterAttackAction = _userKaizinCardDeck.MakeCounterAttackActionNew(slotPatternId, opponentDamage);
				AddActionCvData(_opponentKaizinCardDeck.HandleAction(counterAttackAction), actionCvDataList);
			}
		}

		EndBattleTurn();
		_allOutAttackValue = Math.Min(1f, _allOutAttackValue + AllOutAttackValuePerTurn);
		return actionCvDataList;
	}

	// Fires the deck's skills: a new one from its current row, and those that still last.
	private void ProcessSkills(BattleKaizinCardDeck deck, BattleKaizinCardDeck opponentDeck, int slotPatternId, List<ActionCvData> actionCvDataList)
	{
		List<Skill.BattleSkill> skillList = deck.ActivateSkills();
		Skill.BattleSkill newSkill = deck.MakeSkill(opponentDeck._curGuts, opponentDeck._maxGuts, slotPatternId);
		if (newSkill != null)
		{
			skillList.Add(newSkill);
		}
		foreach (Skill.BattleSkill battleSkill in skillList)
		{
			foreach (SkillAction skillAction in battleSkill._actionList)
			{
				deck.ApplySkillBuffBeforeAction(skillAction);
				AddActionCvData(GetKaizinCardDeck(skillAction._targetActorType).HandleAction(skillAction), actionCvDataList);
			}
		}
	}

	private void AddActionCvData(ActionCvData actionCvData, List<ActionCvData> actionCvDataList)
	{
		if (actionCvData == null)
		{
			return;
		}
		actionCvDataList.Add(actionCvData);
		AttackActionCvData attackActionCvData = actionCvData as AttackActionCvData;
		if (attackActionCvData != null && attackActionCvData._attackAction._sourceActorType == ActorType.User)
		{
			_maxDamage = Math.Max(_maxDamage, attackActionCvData._damage);
		}
	}

	// Rotates both decks' rows, ends their skill turns and decides the battle.
	private void EndBattleTurn()
	{
		_userKaizinCardDeck.ChangeNextKaizinCardSet();
		_opponentKaizinCardDeck.ChangeNextKaizinCardSet();
		_userKaizinCardDeck.ProcessTurn();
		_opponentKaizinCardDeck.ProcessTurn();

		if (!_opponentKaizinCardDeck.IsAlive())
		{
			_battleResult = BattleResultType.Win;
		}
		else if (!_userKaizinCardDeck.IsAlive())
		{
			_battleResult = BattleResultType.Lose;
		}
	}

	/// <summary>
	/// The all-out attack, once the gauge is full: every user card hits for one battle energy.
	/// </summary>
	protected virtual void HandleReqAllOutAttackEvent(EventArgs eventArgs)
	{
		List<ActionCvData> actionCvDataList;
		ClientErrorCode clientErrorCode = ProcessAllOutAttack(out actionCvDataList);
		ClCvEventMgr.SendResAllOutAttackEvent(new ClCvEventMgr.ResAllOutAttackEventArgs(clientErrorCode, actionCvDataList, _allOutAttackValue));
		if (clientErrorCode == ClientErrorCode.NoError)
		{
			SaveBattle();
		}
	}

	public ClientErrorCode ProcessAllOutAttack(out List<ActionCvData> actionCvDataList)
	{
		actionCvDataList = new List<ActionCvData>();
		if (_battleResult != BattleResultType.InvalidResultType || _allOutAttackValue < 1f)
		{
			return ClientErrorCode.NotUse;
		}
		if (_clientLogic._player._curBattleEnergy < 1)
		{
			return ClientErrorCode.NotEnoughBattleEnergy;
		}
		_allOutAttackValue = 0f;
		Action allOutAttack = _userKaizinCardDeck.MakeAllOutAttack();
		AddActionCvData(_opponentKaizinCardDeck.HandleAction(allOutAttack), actionCvDataList);
		if (!_opponentKaizinCardDeck.IsAlive())
		{
			_battleResult = BattleResultType.Win;
		}
		return ClientErrorCode.NoError;
	}

	protected virtual void HandleReqBattleResultEvent(EventArgs eventArgs)
	{
	}

	// The reels as the pattern stops them: its match icon on as many reels as it matches.
	private List<SlotIdData> MakeSlotIdDataList(int slotPatternId)
	{
		TacticsMachSlotPatternDbData dbData = TacticsMachSlotPatternDbMgr.Instance.GetTmSlotPatternDataDb(slotPatternId);
		int matchSlotId = (dbData != null) ? dbData.matchSlotId : 0;
		string patternName = (dbData != null) ? dbData.pattern.ToString() : string.Empty;
		int matchCount = patternName.StartsWith("Three") ? 3 : (patternName.StartsWith("Two") ? 2 : 0);
		List<SlotIdData> slotIdDataList = new List<SlotIdData>();
		for (int i = 0; i < 3; i++)
		{
			int slotId = (i < matchCount) ? matchSlotId : matchSlotId + 1 + i;
			slotIdDataList.Add(new SlotIdData(i, slotId, null));
		}
		return slotIdDataList;
	}
}
