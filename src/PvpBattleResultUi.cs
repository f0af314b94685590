/*
 * Fills the PvP battle result screen on top of the shared battle result view. Coin, experience
 * and, for ranking battles, ranking points count up on digit boards. IsAllEndWinding and
 * UpdateNumberUi are overridden to include the extra boards.
 */
using UnityEngine;

public class PvpBattleResultUi : BattleResultUi {
	
	public GameObject expLb;

	public GameObject _rankingPtLb;
	public UILabel		_rankingPtTitleLb;

	protected PvpBattleResultUiData _uiData;
	
	void Awake() {
		AwakeUi(UiId.PopUpUi_PvpBattleResult);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		
		_uiData = uiData as PvpBattleResultUiData;

		// UpdateUi is virtual, so a subclass's version runs from here.
		UpdateUi();
	}

	public virtual void UpdateUi() {
		PvpBattleResultData resultData = _uiData._pvpBattleResultData;
		
		UpdateBattleResultUi(resultData);
		
		long wonMoney = 0;
		
		// Coin is read from the base class's _battleResultData after UpdateBattleResultUi; any
		// result other than a win shows 0.
		if (_battleResultData._resultType == BattleResultType.Win) {
			BattleRewardData battleRewardData = _battleResultData._battleRewardData;
			wonMoney = battleRewardData._coin;
		}

		moneyLb.GetComponent<SfxDigitBoard>().SetNumberWindingSmart(wonMoney, 0.1f, 3f);
		expLb.GetComponent<SfxDigitBoard>().SetNumberWindingSmart(resultData._exp, 0.1f, 3f);

		if (_uiData._pvpBattleType == PvpBattleType.RankingPvpBattle) {
			_rankingPtLb.SetActive(true);
			_rankingPtTitleLb.gameObject.SetActive(true);
			_rankingPtLb.GetComponent<SfxDigitBoard>().SetNumberWindingSmart(_uiData._pvpBattleResultData._rankPoint, 0.1f, 3f);
		}
		else {
			DeactivateRankingPtInfo();
		}
	}
	
	protected override bool IsAllEndWinding() {
		bool ret = true;

		ret &= base.IsAllEndWinding();
		ret &= expLb.GetComponent<SfxDigitBoard>().isEndWinding;
		// The ranking board is part of the check even when it is hidden.
		ret &= _rankingPtLb.GetComponent<SfxDigitBoard>().isEndWinding == true;

		return ret;
	}

	protected override void UpdateNumberUi() {
		base.UpdateNumberUi();
		
		PvpBattleResultData resultData = _uiData._pvpBattleResultData;
		
		expLb.GetComponent<SfxDigitBoard>().windingMode = false;
		expLb.GetComponent<SfxDigitBoard>().SetNumber(resultData._exp);

		// Only a ranking board that is shown gets snapped to its final value.
		if (_rankingPtLb.activeSelf) {
			_rankingPtLb.GetComponent<SfxDigitBoard>().windingMode = false;
			_rankingPtLb.GetComponent<SfxDigitBoard>().SetNumber(resultData._rankPoint);
		}
	}

	private void DeactivateRankingPtInfo() {
		_rankingPtLb.SetActive(false);
		_rankingPtTitleLb.gameObject.SetActive(false);
	}
}
