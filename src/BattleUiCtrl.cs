using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the battle screens: the tactics machine and both decks' views. The deck buffs show
/// first, then the queued animations (a boss's intro), then the battle starts. A pull of the lever
/// spins the machine on the turn that the battle scene computed; once the reels stop, the turn's
/// actions show one by one on the decks. A turn that leaves a deck without guts asks the scene for
/// the result: the loser's deck dies, then the end pop-ups; otherwise the machine takes the next
/// pull.
/// </summary>
public abstract class BattleUiCtrl : UiCtrl
{
	public UITexture _bgTx;
	public GameObject _ScreenPanelUi;
	public AllOutAttackUiCtrl _AllOutAttackUiCtrl;
	// What the last actions did (the effects' stand-in)
	public UILabel _actionLb;
	public float _actionDispTime = 0.3f;

	protected TacticsMachUiCtrl _tmUiCtrl;
	protected KaizinCardDeckUiCtrl _userKaizinCardDeckUiCtrl;
	protected KaizinCardDeckUiCtrl _opponentKaizinCardDeckUiCtrl;
	protected BattleUiData _battleUiData;
	protected BattleResultData _battleResultData;
	protected BattleAniMgr _aniMgr = new BattleAniMgr();

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		InitUiCtrl();
		_tmUiCtrl._leverCb = HandleClickLeverBtEvent;
		InitGimmickFacility();
		_AllOutAttackUiCtrl.Init();
		_AllOutAttackUiCtrl._fullGaugeTapCb = HandleClickAllOutAttack;
	}

	protected virtual void InitUiCtrl()
	{
	}

	protected virtual void InitGimmickFacility()
	{
		GimmickManager.instance._facility = GetComponent<GimmickFacility>();
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		ClCvEventMgr.HandleResTmResultDataCvEvent = HandleResTmResultDataCvEvent;
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();
		ClCvEventMgr.HandleResTmResultDataCvEvent = null;
	}

	public override void Uninit()
	{
		_tmUiCtrl.Uninit();
		_userKaizinCardDeckUiCtrl.Uninit();
		base.Uninit();
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData = null)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		_battleUiData = uiData as BattleUiData;
		_battleResultData = null;
		_actionLb.text = string.Empty;
		if (_battleUiData != null)
		{
			_userKaizinCardDeckUiCtrl.ActivateAndUpdateUi(_battleUiData._userBattleKaizinCardDeckData);
			ActivateReels();
			_AllOutAttackUiCtrl.UpdateAllOutAttackValue(_battleUiData._allOutAttackValue);
		}
	}

	public virtual void UpdateUi(IUiData uiData)
	{
	}

	// The deck buffs that the battle opens with
	protected virtual void StartBattlePrepareAction()
	{
		_actionLb.text = string.Empty;
		foreach (ActionCvData actionCvData in _battleUiData._buffCvDataList)
		{
			DispAction(actionCvData);
		}
		EndCardMatchBuffCb();
	}

	protected virtual void EndCardMatchBuffCb()
	{
		_aniMgr.StartAni(StartBattle);
	}

	protected virtual void StartBattle()
	{
		GimmickManager.instance.DoAction(GimmickAction.Default);
	}

	// The lever asks the battle scene for the turn
	public virtual void HandleClickLeverBtEvent()
	{
		ClCvEventMgr.SendReqTmResultDataCvEvent(new ClCvEventMgr.ReqTmResultDataCvEventArgs(null), null);
	}

	// The full gauge, between pulls: the all-out attack, whose actions show as a turn's do
	void HandleClickAllOutAttack()
	{
		if (!_tmUiCtrl.IsSpinReady())
		{
			return;
		}
		_tmUiCtrl.HandleDeactivateEvent();
		ClCvEventMgr.SendReqAllOutAttackEvent(eventArgs => {
			ClCvEventMgr.ResAllOutAttackEventArgs args = eventArgs as ClCvEventMgr.ResAllOutAttackEventArgs;
			if (args._clientErrorCode == ClientErrorCode.NotEnoughBattleEnergy)
			{
				_actionLb.text = CapDbMgr.GetCap("not_enough_battle_energy");
			}
			if (args._clientErrorCode != ClientErrorCode.NoError)
			{
				_tmUiCtrl.HandleActivateEvent();
				return;
			}
			_AllOutAttackUiCtrl.UpdateAllOutAttackValue(args._curAllOutAttackValue);
			StartBattleTurn(args._actionCvDataList);
		});
	}

	// The turn's result: the reels stop on it, then the machine's effect ends the spin (TacticsMachUiCtrl)
	protected virtual void HandleResTmResultDataCvEvent(EventArgs eventArgs)
	{
		TacticsMachResultCvData result = (eventArgs as ClCvEventMgr.ResTmResultDataCvEventArgs)._tacticsMachResultCvData;
		_tmUiCtrl._tacticsMachResultCvData = result;
		_AllOutAttackUiCtrl.UpdateAllOutAttackValue(result._allOutAttackValue);
		_tmUiCtrl.StartSpin(result._slotIdDataList, () => StartCoroutine(_tmUiCtrl.HandleDeactiveSlotEffectUiCtrl()));
	}

	public virtual void StartBattleTurn()
	{
		StartBattleTurn(new List<ActionCvData>());
	}

	public virtual void StartBattleTurn(List<ActionCvData> actionCvDataList)
	{
		StartCoroutine(ProcessBattleTurn(actionCvDataList));
	}

	IEnumerator ProcessBattleTurn(List<ActionCvData> actionCvDataList)
	{
		_actionLb.text = string.Empty;
		foreach (ActionCvData actionCvData in actionCvDataList)
		{
			DispAction(actionCvData);
			yield return new WaitForSeconds(_actionDispTime);
		}
		JudgeBattle();
	}

	// A deck without guts ends the battle: the scene gives the result
	protected void JudgeBattle()
	{
		if (_userKaizinCardDeckUiCtrl._curGuts > 0 && _opponentKaizinCardDeckUiCtrl._curGuts > 0)
		{
			HandleBattleResult(null);
			return;
		}
		ClCvEventMgr.SendReqBattleResultEvent(new ClCvEventMgr.ReqBattleResultEventArgs(false, eventArgs => {
			HandleBattleResult((eventArgs as ClCvEventMgr.ResBattleResultEventArgs)._battleResultData);
		}));
	}

	/// <summary>
	/// Shows an action on the decks that it changed, and says what it did.
	/// </summary>
	protected void DispAction(ActionCvData actionCvData)
	{
		string text = null;
		AttackActionCvData attackCvData = actionCvData as AttackActionCvData;
		SkillActionCvData skillCvData = actionCvData as SkillActionCvData;
		if (attackCvData != null)
		{
			AttackAction action = attackCvData._attackAction;
			GetKaizinCardDeckUiCtrl(action._targetActorType).UpdateCurGutsAndGutsUi(attackCvData._guts);
			KaizinCardDeckUiCtrl sourceUiCtrl = (action._sourceActorType == ActorType.User) ? _userKaizinCardDeckUiCtrl : _opponentKaizinCardDeckUiCtrl;
			// The row that acts next (-1: the action does not tell)
			if (action._nextKzCardSetIndex >= 0)
			{
				sourceUiCtrl.ChangeKaizinCardSet(action._nextKzCardSetIndex);
				if (sourceUiCtrl == _userKaizinCardDeckUiCtrl)
				{
					ActivateReels();
				}
			}
			SleepActionCvData sleepCvData = actionCvData as SleepActionCvData;
			if (sleepCvData != null)
			{
				sourceUiCtrl.UpdateCurGutsAndGutsUi(sleepCvData._recoveredDeckGuts);
			}
			SearchActionCvData searchCvData = actionCvData as SearchActionCvData;
			if (searchCvData != null)
			{
				UpdateStealedCoin(searchCvData._coin);
			}
			text = CapDbMgr.GetCap("battle_action", action._sourceActorType, action._actionType, attackCvData._damage, attackCvData._guts);
		}
		else if (skillCvData != null)
		{
			SkillAction skillAction = skillCvData._skillAction;
			VariationInHpActionCvData hpCvData = actionCvData as VariationInHpActionCvData;
			if (hpCvData != null)
			{
				GetKaizinCardDeckUiCtrl(skillAction._targetActorType).UpdateCurGutsAndGutsUi(hpCvData._guts);
				GetKaizinCardDeckUiCtrl(skillAction._targetActorType).DispSkillEffect(hpCvData._amount);
			}
			VariationInAtkActionCvData atkCvData = actionCvData as VariationInAtkActionCvData;
			if (atkCvData != null)
			{
				GetKaizinCardDeckUiCtrl(skillAction._targetActorType).DispSkillEffect(atkCvData._atk);
			}
			text = CapDbMgr.GetCap("battle_skill", skillAction._sourceActorType, CapDbMgr.GetCap(skillAction._nameCapId), skillAction._value);
		}
		else if (actionCvData is CardMatchBuffActionCvData)
		{
			CardMatchBuffActionCvData buffCvData = actionCvData as CardMatchBuffActionCvData;
			text = CapDbMgr.GetCap("battle_card_match_buff", buffCvData._cardMatchBuffAction._sourceActorType, buffCvData._maxGuts);
		}
		if (text != null)
		{
			_actionLb.text = string.IsNullOrEmpty(_actionLb.text) ? text : _actionLb.text + "\n" + text;
		}
	}

	// A reel is shuttered where the user's row has no card
	void ActivateReels()
	{
		for (int battleSlotIndex = 0; battleSlotIndex < 3; battleSlotIndex++)
		{
			CvEventMgr.SendActivateReelEvent(new CvEventMgr.ActivateReelEventArgs(battleSlotIndex, _userKaizinCardDeckUiCtrl.IsExistKaizinCard(battleSlotIndex)));
		}
	}

	KaizinCardDeckUiCtrl GetKaizinCardDeckUiCtrl(TargetActorType targetActorType)
	{
		return (targetActorType == TargetActorType.User) ? _userKaizinCardDeckUiCtrl : _opponentKaizinCardDeckUiCtrl;
	}

	// The next pull
	protected virtual void EndBattleTurn()
	{
		_tmUiCtrl.HandleActivateEvent();
	}

	/// <summary>
	/// No result: the battle goes on. A result: the loser's deck dies, then the end pop-ups.
	/// </summary>
	protected virtual void HandleBattleResult(BattleResultData battleResultData)
	{
		if (battleResultData == null)
		{
			EndBattleTurn();
			return;
		}
		KaizinCardDeckUiCtrl loserUiCtrl = (battleResultData._resultType == BattleResultType.Win) ? _opponentKaizinCardDeckUiCtrl : _userKaizinCardDeckUiCtrl;
		loserUiCtrl.StartDieAction(() => ActivateBattleEndUi(battleResultData));
	}

	protected virtual void ActivateBattleEndUi(BattleResultData battleResultData)
	{
		_battleResultData = battleResultData;
		GimmickManager.instance.DoAction(GimmickAction.BattleEnd);
	}

	protected virtual void ActivateBattleResultAni()
	{
		string sfxId = (_battleResultData._resultType == BattleResultType.Win) ? "battle_win" : "battle_lose";
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(new SfxPopUpUiData(sfxId, null)));
	}

	// The collection event's points that the battle earned
	protected virtual void ActivateCollectionEventPoint()
	{
		BattleRewardData battleRewardData = _battleResultData._battleRewardData;
		if (battleRewardData != null && battleRewardData._collectionEventPoint > 0)
		{
			bool isAutoControl = _tmUiCtrl._curControlType == SlotMachControlType.Auto;
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(new CollectionEventItemRewardUiData(battleRewardData._collectionEventPoint, isAutoControl)));
		}
	}

	protected virtual void ActivateBattleResultPopUpUi()
	{
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(new BattleResultUiData(_battleResultData, null, false)));
	}

	public virtual void UpdateStealedCoin(long coin)
	{
	}

	protected abstract Entity.ContentType GetContentType();

	protected virtual void SendReqExitBattleEvent()
	{
	}

	protected virtual void HandleClickMenuUiExitBtEvent(EventArgs eventArgs)
	{
	}

	// The end pop-ups have closed: the battle is left
	protected void CommondUi_DeactivateCb(CommandUiArgs commandUiArgs)
	{
		SendReqExitBattleEvent();
	}

	// The menu's exit button
	public void HandleClickMenuExitBt()
	{
		HandleClickMenuUiExitBtEvent(null);
	}
}
