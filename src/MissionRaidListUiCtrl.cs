/*
 * Shows a list of raid room entries: the prefab loader fills the list with one GameObject per data
 * item, each object's RaidContentsUiCtrl is initialised with this controller and given its data,
 * and the back button deactivates the screen.
 */
using UnityEngine;
using System.Collections.Generic;

// 依頼 整備ダンジョンリスト画面 コントローラ
public class MissionRaidListUiCtrl : UiCtrl
{

	public PrefabLoader		_raidContentsUiPl;
	private List<GameObject> _raidContentsUiList = new List<GameObject> ();

	void Awake ()
	{
		AwakeUi (UiId.Mission_RaidListUi);
	}

	public override void Init (IUiInitData initData = null)
	{
		base.Init (initData);
	}

	//! UIを有効にし、データを更新
	public void ActivateAndUpdateUi (List<RaidRoomSimpleCvData> raidRoomSimpleCvDataList)
	{
		Activate ();
		UpdateUi (raidRoomSimpleCvDataList);
	}

	//! UIデータを更新
	public void UpdateUi (List<RaidRoomSimpleCvData> raidRoomSimpleCvDataList)
	{
		// A null data list counts as zero, so no entries are requested.
		_raidContentsUiPl.GetGoList (raidRoomSimpleCvDataList != null ? raidRoomSimpleCvDataList.Count : 0, _raidContentsUiList, null);
		for (int i = 0; i < _raidContentsUiList.Count; i++) {
			RaidContentsUiCtrl raidContentsUiCtrl = _raidContentsUiList [i].GetComponent<RaidContentsUiCtrl> ();
			raidContentsUiCtrl.Init (new RaidContentUiInitData (this));
			// If the list holds more objects than data items, the extras are deactivated.
			if (raidRoomSimpleCvDataList != null && i < raidRoomSimpleCvDataList.Count) {
				RaidRoomSimpleCvData raidRoomSimpleCvData = raidRoomSimpleCvDataList [i];
				raidContentsUiCtrl.ActivateAndUpdateUi (raidRoomSimpleCvData);
			} else {
				raidContentsUiCtrl.Deactivate ();
			}
		}
	}

	//! 『戻る』ボタン押下
	public void HandleClickBackBt ()
	{
		Deactivate ();
	}

}
