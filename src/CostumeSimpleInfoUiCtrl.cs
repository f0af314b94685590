/*
 * Compact costume pop-up showing a thumbnail, name, attack and defense power, a description and
 * action buttons. UpdateUi looks up the costume's database entry by id and leader id to get the
 * name and description captions. Every button that is shown closes the pop-up after running its
 * own action.
 */
using UnityEngine;

public class CostumeSimpleInfoUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public PrefabSlot _costumeThumbUiPs;
	private CostumeThumbUiCtrl _costumeThumbUiCtrl;
	
	public UILabel _nameLb;
	public UILabel _attackPowerLb;
	public UILabel _defensePowerLb;
	public UILabel _descLb;
	public SimpleInfoBtCtrl[] _btCtrlList;
	
	// Variables
	private CostumeSimpleInfoUiData _data;

	//==================================================================================================================
	// Unity Callbacks
	//==================================================================================================================

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_CostumeSimpleInfoUi);
	}

	//==================================================================================================================
	// UI Control
	//==================================================================================================================

	public override void Init()
	{
		base.Init();
		// Caches the thumbnail controller from the prefab slot. UpdateUi uses it, so Init must run
		// first.
		this._costumeThumbUiCtrl = this._costumeThumbUiPs._go.GetComponent<CostumeThumbUiCtrl>();
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._data = uiData as CostumeSimpleInfoUiData;

		this.Activate();
		this.UpdateUi();
	}

	public void UpdateUi()
	{
		this._costumeThumbUiCtrl.UpdateUi(this._data._costumeDataCv);
		// The lookup needs both the costume id and its leader id.
		CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(this._data._costumeDataCv._id, this._data._costumeDataCv._leaderId);
		this._nameLb.text = CapDbMgr.GetCap(costumeDbData.nameCapId);
		CostumeDataCv costumeDataCv = this._data._costumeDataCv;
		// The power values come from the costume data itself, not from the database entry.
		this._attackPowerLb.text = costumeDataCv.GetOffensePower().ToString();
		this._defensePowerLb.text = costumeDataCv.GetDefensePower().ToString();
		this._descLb.text = CapDbMgr.GetCap(costumeDbData.descCapId);
		
		// 버튼 정보 업데이트
		for (int i = 0; i < this._btCtrlList.Length; i++)
		{
			// For example, three controls and one data entry show the first button and hide the
			// other two.
			SimpleInfoBtCtrl btCtrl = this._btCtrlList[i];
			// Button controls beyond the data count are hidden. Data entries beyond
			// the number of controls are ignored.
			if (i < this._data._btDataList.Count)
			{
				BtData btData = this._data._btDataList[i];
				
				btCtrl.gameObject.SetActive(true);
				// ClickBtCb is passed to each button, and SimpleInfoBtCtrl calls it after the
				// entry's own callback, so the pop-up closes after the action runs.
				btCtrl.UpdateUi(btData, this.ClickBtCb);
			}
			else
			{
				btCtrl.gameObject.SetActive(false);
			}
		}
	}

	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		this.Deactivate();
	}

	private void ClickBtCb()
	{
		this.Deactivate();
	}	
}
