using System;

/// <summary>
/// The agit (the player's base) on the home screen: its name, and the DNA panel with the pieces of
/// the set that the player gained a piece of last. It draws itself again when the player's status
/// comes anew.
/// </summary>
public class AgitUiCtrl : UiCtrl
{
	public UILabel _agitNameLb = null;
	public UILabel _dnaSetNameLb = null;
	public HomeUiKaizinDnaCodeListUiCtrl _kaizinDnaCodeListUiCtrl = null;

	public override void Activate()
	{
		base.Activate();

		if (_kaizinDnaCodeListUiCtrl.IsLoaded() == false)
		{
			_kaizinDnaCodeListUiCtrl.Init();
		}

		ClCvEventMgr.HandleUpdatePlayerStatusEvent -= HandleUpdatePlayerStatusEvent;
		ClCvEventMgr.HandleUpdatePlayerStatusEvent += HandleUpdatePlayerStatusEvent;

		UpdateUi();
		ClCvEventMgr.SendReqRecentDnaSetEvent(null, HandleResRecentDnaSetEvent);
	}

	public override void Deactivate()
	{
		ClCvEventMgr.HandleUpdatePlayerStatusEvent -= HandleUpdatePlayerStatusEvent;

		base.Deactivate();
	}

	/// <summary>
	/// An agit that the table does not hold shows no name.
	/// </summary>
	public void UpdateUi()
	{
		long agitId = ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv()._agitId;
		AgitDbData agitDbData = AgitDbMgr.Instance.GetAgitDataDb(agitId);
		_agitNameLb.text = (agitDbData != null) ? CapDbMgr.GetCap(agitDbData.nameCapId) : string.Empty;
	}

	/// <summary>
	/// A player with no DNA set yet sees the panel's slots empty.
	/// </summary>
	void HandleResRecentDnaSetEvent(EventArgs eventArgs)
	{
		// The home screen may have gone while the request ran
		if (this == null)
		{
			return;
		}

		ClCvEventMgr.ResRecentDnaSetEventArgs args = eventArgs as ClCvEventMgr.ResRecentDnaSetEventArgs;
		DnaSetCvData dnaSetCvData = args._dnaSetCvData;

		DnaSetDbData dnaSetDbData = (dnaSetCvData != null) ? DnaSetDbMgr.Instance.GetDnaSetDbData(dnaSetCvData._dnaSetDbId) : null;
		_dnaSetNameLb.text = (dnaSetDbData != null) ? CapDbMgr.GetCap(dnaSetDbData.nameCapId) : CapDbMgr.GetCap("dna_set_none");

		_kaizinDnaCodeListUiCtrl.UpdateAndActivate(dnaSetCvData);
	}

	void HandleUpdatePlayerStatusEvent(EventArgs eventArgs)
	{
		UpdateUi();
	}

	void OnDestroy()
	{
		ClCvEventMgr.HandleUpdatePlayerStatusEvent -= HandleUpdatePlayerStatusEvent;
	}
}
