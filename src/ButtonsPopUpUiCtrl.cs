/*
 * Shows a message with one button per ButtonContentsUiData and reports which button was pressed.
 * ActivateAndUpdateUi takes button objects from the prefab loader and initialises each controller
 * with this pop-up and its data. It then scales the background to the number of button rows and
 * activates each button with its index. BtClickCb passes that index to the data's callback and
 * then closes the pop-up.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Button label input, which is either a caption id or literal text, as chosen by _isCapId.
/// </summary>
public class ButtonContentsUiData : IUiData
{
	public ButtonContentsUiData(string capIdOrCap, bool isCapId = true)
	{
		this._capIdOrCap = capIdOrCap;
		this._isCapId = isCapId;
	}
	
	public string _capIdOrCap { get ; private set; }
	
	public bool _isCapId { get ; private set; }
}

public class ButtonsPopUpUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public UILabel	 		_msgLb			;
	public PrefabLoader 	_buttonContentsUiPl;
	public UISprite	 		_popUpBgSp		;
	public List<int> _popUpBgSpYList;

	// Variables
	private ButtonsPopUpUiData _uiData;
	private List<GameObject> _uiList = new List<GameObject>();
	private List<ButtonContentsUiCtrl> _uiCtrlList = new List<ButtonContentsUiCtrl>();
	
	//==================================================================================================================
	// Unity Callbacks
	//==================================================================================================================
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_ButtonsPopUpUi);
	}
	
	//==================================================================================================================
	// UI Control
	//==================================================================================================================

	// Functions
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._uiData = uiData as ButtonsPopUpUiData;

		this._msgLb.text = this._uiData._msg;
			
		// Buttons are rebuilt on every activation from the current uiData.
		this._uiCtrlList.Clear();
		{
			int uiDataCount = this._uiData._uiDataList.Count;
			// The loop below indexes _uiList directly, so GetGoList must leave at least
			// uiDataCount objects in it.
			this._buttonContentsUiPl.GetGoList(uiDataCount, this._uiList);
			for (int i = 0; i < uiDataCount; i++)
			{
				GameObject go = this._uiList[i];
				ButtonContentsUiData uiData2 = this._uiData._uiDataList[i];
				ButtonContentsUiInitData initData = new ButtonContentsUiInitData(this, uiData2);

				ButtonContentsUiCtrl uiCtrl = go.GetComponent<ButtonContentsUiCtrl>();
				uiCtrl.Init(initData);
				_uiCtrlList.Add(uiCtrl);
			}
			
			// 팝업 배경 View 조정
			// 무한스크롤바의 내부에 있는 요소들은 baseBoundBox가 이상하게 계산되므로 /2로 length를 유추하여 보정
			int pairCount = uiDataCount / 2;
			int isOdd = uiDataCount % 2; // odd : 홀수 isOdd = 1
			// The index is the row count minus one, with two buttons per row. For example, 5
			// buttons give 2 + 1 - 1 = 2, the third entry. The code assumes at least one button
			// and a list entry for every possible row count.
			int bgSpY = this._popUpBgSpYList[pairCount + isOdd - 1];
			this._popUpBgSp.transform.localScale = new Vector3(this._popUpBgSp.transform.localScale.x, bgSpY, this._popUpBgSp.transform.localScale.z);
		}
		
		for (int i = 0; i < this._uiCtrlList.Count; i++)
		{
			ButtonContentsUiCtrl uiCtrl = this._uiCtrlList[i];
			uiCtrl.ActivateAndUpdateUi(i);
		}
	}
	
	public override void Deactivate()
	{
		base.Deactivate();
	}

	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================

	protected override void HandleEscapeKeyEvent() 
	{ 
		base.HandleEscapeKeyEvent();
		// Escape closes the pop-up only while GameWebLauncher reports isWebLoaded as false.
		if (GameWebLauncher.Instance.isWebLoaded == false)
		{
			this.Deactivate();
		}
	}	
	
	public void BtClickCb(int index)
	{
		// The callback runs before Deactivate, and a missing callback still closes the pop-up.
		if (this._uiData != null && this._uiData._cb != null) 
		{
			this._uiData._cb(index);
		}
		
		this.Deactivate();
	}
}
