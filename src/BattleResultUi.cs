/*
 * Base for battle result pop-ups that count the earned coin up on a digit board and close on
 * touch. UpdateBattleResultUi stores the result data and starts the count on moneyLb. A touch
 * while the count still runs jumps it to the final value. A later touch closes the pop-up and
 * plays a sound, but only if IsPossibleToClick allows it. Subclasses can override the three
 * virtual hooks to handle more boards.
 */
using UnityEngine;

public abstract class BattleResultUi : PopUpUiCtrl
{
	public GameObject	moneyLb;

	protected BattleResultData _battleResultData;

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_BattleResult);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
	}

	public override void Activate()
	{
		base.Activate();
	}

	public void UpdateBattleResultUi(BattleResultData battleResultData)
	{		
		_battleResultData = battleResultData;

		long acquiredCoin = GetAcquiredCoin();
		this.moneyLb.GetComponent<SfxDigitBoard>().SetNumberWindingSmart(acquiredCoin, 0.1f, 3f);
	}

	private void OnClick()
	{
		if (IsAllEndWinding())
		{
			if (IsPossibleToClick())
			{			
				Deactivate();
				ClientViewConst._soundMgrCtrl.OneShotPlay("system_resulttouch");
			}
		}
		else
		{
			UpdateNumberUi();
		}
	}

	protected virtual bool IsAllEndWinding()
	{
		bool trueValue = true;

		return this.moneyLb.GetComponent<SfxDigitBoard>().isEndWinding == trueValue;
	}

	protected virtual void UpdateNumberUi()
	{
		this.moneyLb.GetComponent<SfxDigitBoard>().windingMode = false;
		this.moneyLb.GetComponent<SfxDigitBoard>().SetNumber(GetAcquiredCoin());
	}

	/// <summary>
	/// Returns 0 when no result data or no reward data has been set.
	/// </summary>
	protected virtual long GetAcquiredCoin()
	{
		long acquiredCoin = 0;
		if (_battleResultData != null && _battleResultData._battleRewardData != null)
		{
			acquiredCoin = _battleResultData._battleRewardData._coin;
		}
		return acquiredCoin;
	}
}
