/*
 * Result pop-up for an event raid battle. UpdateUi sets the win, lose or draw caption and shows
 * the coin at once. It counts up money, max damage and experience on digit boards, and fills the
 * acquired Kaizin and parts card lists. A touch while any count runs jumps the three counting
 * boards to their final values. A touch after that closes the pop-up if clicking is allowed.
 */
using System.Collections.Generic;
using UnityEngine;
using SecureTypeForUnity;

public class EventRaidBattleResultUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public UILabel		_ResultLb;
	public SfxDigitBoard _AcquiredCoinSdb;
	public SfxDigitBoard _CalcedMoneySdb;
	public SfxDigitBoard _MaxDamageSdb;
	public SfxDigitBoard _RewardExpSdb;
	public AcquiredKaizinCardListCtrl _acquiredKaizinCardListCtrl;
	public AcquiredPartsCardListCtrl _acquiredPartsCardListCtrl;

	// Variables
	private EventRaidBattleResultUiData _raidBattleResultUiData;

	//==================================================================================================================
	// Unity Callbacks
	//==================================================================================================================

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_EventRaidBattleResultUi);
	}

	//==================================================================================================================
	// UI Control
	//==================================================================================================================

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{	
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._raidBattleResultUiData = uiData as EventRaidBattleResultUiData;

		UpdateUi(this._raidBattleResultUiData);
	}

	public void UpdateUi(EventRaidBattleResultUiData raidBattleResultUiData)
	{
		// 전투 결과 Ui
		string resultCapId = string.Empty;
		EventRaidBattleResultData battleResultData = raidBattleResultUiData._raidBattleResultData;
		// A result type outside these three cases leaves the caption id empty.
		switch(battleResultData._resultType)
		{
		case BattleResultType.Win:
			resultCapId = "acd_battle_win";
			break;
		case BattleResultType.Lose:
			resultCapId = "acd_battle_lose";
			break;
		case BattleResultType.Draw:
			resultCapId = "acd_battle_draw";
			break;
		}
		this._ResultLb.text = CapDbMgr.GetCap(resultCapId);

		// 아이템 보상 Ui
		BattleRewardData rewardData = battleResultData._battleRewardData;
		// The coin is set without counting, so OnClick does not check this board.
		this._AcquiredCoinSdb.SetNumber(rewardData._coin);
		// Money counts with the configured timeout; the other two boards use the same smart
		// settings as the basic battle result.
		this._CalcedMoneySdb.SetNumberWinding(battleResultData._rewardMoney, ClientViewConst._setting._moneyWindingTimeOut);
		this._MaxDamageSdb.SetNumberWindingSmart(battleResultData._maxDamage, 0.1f, 3f);
		this._RewardExpSdb.SetNumberWindingSmart(battleResultData._rewardExp, 0.1f, 3f);
		
		// 획득 카이진 리스트 설정
		List<CardDataCv> kaizinCardDataList = new List<CardDataCv>();
		foreach (SecureInt kaizinCardId in rewardData._kaizinCardIdList)
		{
			// Each reward id becomes a Kaizin-type CardDataCv built with false as its third
			// argument.
			kaizinCardDataList.Add(new CardDataCv(CardType.KaizinCard, kaizinCardId, false));
		}
		
		// 획득 서브카드 리스트 설정
		List<SecureInt> partsCardList = new List<SecureInt>();
		// The parts ids are copied into a new list rather than passing on the reward's own list.
		foreach (SecureInt partsCardId in rewardData._partsCardIdList)
		{
			partsCardList.Add(partsCardId);
		}
		
		this._acquiredKaizinCardListCtrl.UpdateUi(kaizinCardDataList);
		this._acquiredPartsCardListCtrl.UpdateUi(partsCardList);
	}
	
	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================

	private void OnClick()
	{
		// 롤링 되고 있다면, 롤링을 멈춘다
		if (this._CalcedMoneySdb.isEndWinding && this._MaxDamageSdb.isEndWinding && this._RewardExpSdb.isEndWinding)
		{
			// Closing also requires IsPossibleToClick; otherwise the touch is ignored.
			if (this.IsPossibleToClick())
	        {			
				this.Deactivate();
			}
		}
		else
		{
			// Each board leaves windingMode before SetNumber, the same sequence BattleResultUi
			// uses to jump to the final value.
			var rewardData = _raidBattleResultUiData._raidBattleResultData;
			this._CalcedMoneySdb.windingMode = false;
			this._CalcedMoneySdb.SetNumber(rewardData._rewardMoney);
			
			this._MaxDamageSdb.windingMode = false;
			this._MaxDamageSdb.SetNumber(rewardData._maxDamage);
			
			this._RewardExpSdb.windingMode = false;
			this._RewardExpSdb.SetNumber(rewardData._rewardExp);
		}
	}
}
