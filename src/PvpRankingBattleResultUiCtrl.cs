/*
 * Ranking battle result screen. On top of the PvP result it counts up the current total ranking
 * points and the points for the next step, and shows the next step's rewards in a fixed set of
 * icon slots. Both boards are added to the count-up end check and the final snap.
 */
using UnityEngine;
using System.Collections.Generic;
using Entity;

public class PvpRankingBattleResultUiCtrl : PvpBattleResultUi {

	public SfxDigitBoard _CurRankingPtSdb;
	public SfxDigitBoard _NextRewardRankingPtSdb;
	public PrefabSlot[] _RewardIconsUiPsList;
	private List<RewardIconsUiCtrl> _rewardIconsUiCtrlList = new List<RewardIconsUiCtrl>();
	
	void Awake() {
		AwakeUi(UiId.PopUpUi_PvpRankingBattleResultUi);
	}
	
	public override void Init() {
		base.Init();
		
		// The icon list is filled only here, in slot order, so Init must run before UpdateUi.
		for (int i = 0; i < _RewardIconsUiPsList.Length; i++) {
			RewardIconsUiCtrl rewardIconsUiCtrl = _RewardIconsUiPsList[i]._go.GetComponent<RewardIconsUiCtrl>();
			
			rewardIconsUiCtrl.Init();
			
			_rewardIconsUiCtrlList.Add(rewardIconsUiCtrl);
		}
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		// The base method calls the virtual UpdateUi, which runs this class's version.
		base.ActivateAndUpdateUi(uiData, deactivateCb);
	}
	
	public override void UpdateUi() {
		base.UpdateUi();
		
		PvpBattleResultData resultData = _uiData._pvpBattleResultData;
		
		_CurRankingPtSdb.SetNumberWindingSmart(resultData._curTotalRankPnt, 0.1f, 3f);
		_NextRewardRankingPtSdb.SetNumberWindingSmart(resultData._nextStepRankPnt, 0.1f, 3f);
		
		for (int i = 0; i < _rewardIconsUiCtrlList.Count; i++) {
			RewardIconsUiCtrl rewardIconsUiCtrl = _rewardIconsUiCtrlList[i];
			// Rewards are matched to slots by index, so the reward list needs at least one entry
			// per slot; a null entry hides that slot's icon.
			RewardQuantity rewardQuantity = resultData._nextStepRewards[i];
			
			if (rewardQuantity != null) {
				rewardIconsUiCtrl.ActivateAndUpdateUi(resultData._nextStepRewards[i]);
			}
			else {
				rewardIconsUiCtrl.Deactivate();
			}
		}
	}
	
	protected override bool IsAllEndWinding() {
		bool ret = true;
		
		ret &= base.IsAllEndWinding();
		ret &= _CurRankingPtSdb.isEndWinding;
		ret &= _NextRewardRankingPtSdb.isEndWinding == true;
		
		return ret;
	}
	
	protected override void UpdateNumberUi() {
		base.UpdateNumberUi();
		
		PvpBattleResultData resultData = _uiData._pvpBattleResultData;
		
		_CurRankingPtSdb.windingMode = false;
		_CurRankingPtSdb.SetNumber(resultData._curTotalRankPnt);

		_NextRewardRankingPtSdb.windingMode = false;
		_NextRewardRankingPtSdb.SetNumber(resultData._nextStepRankPnt);
	}
}
