/*
 * Server select pop-up with one row per entry in the server list, each row told the current nation
 * type choice. The choice starts from the saved value, changes through RefreshNationType, and is
 * saved on close only if it differs. Closing always sends a language change event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ServerSelectPopUpUiCtrl : PopUpUiCtrl
{
	public PrefabLoader _serverContentsUiPl;

	private ServerSelectPopUpUiData _svSelectPopUpUiData = null;
	private List<GameObject> _serverContentsUiList = new List<GameObject>();

	void Awake() {
		AwakeUi(UiId.PopUpUi_ServerSelectPopUpUi);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_svSelectPopUpUiData = uiData as ServerSelectPopUpUiData;

		// Resets the working choice to the saved one each time the pop-up opens.
		ClientConstDataMgr.Instance._curNationType = SaveMgr.LoadNationType();

		UpdateUi ();
	}

	public void UpdateUi()
	{
		_serverContentsUiPl.GetGoList (ClientConstDataMgr.Instance._serverList.Count, _serverContentsUiList);
		
		for ( int no = 0; no < ClientConstDataMgr.Instance._serverList.Count; ++no )
		{				
			ServerContentsUiCtrl serverContentsUiCtrl = _serverContentsUiList[no].GetComponent<ServerContentsUiCtrl> ();

			int nationType = ClientConstDataMgr.Instance._serverList[no];
			// Each row gets this pop-up, its own nation type and the current choice, and all rows
			// are set up again on every refresh.
			serverContentsUiCtrl.Init (new ServerContentUiInitData (this, nationType, ClientConstDataMgr.Instance._curNationType));
			serverContentsUiCtrl.ActivateAndUpdateUi();
		}
	}
	
	public override void Deactivate() {
		base.Deactivate();

		// Sent after base Deactivate, so it goes out on every close path.
		CvEventMgr.SendChangeLangTypeEvent (null);
	}

	public void HandleClickCloseBt()
	{
		// A choice of -1, or one equal to the saved value, saves nothing and skips the callback.
		if (ClientConstDataMgr.Instance._curNationType != -1 &&
		    ClientConstDataMgr.Instance._curNationType != SaveMgr.LoadNationType()) 
		{
			SaveMgr.SaveNationType(ClientConstDataMgr.Instance._curNationType);

			if ( _svSelectPopUpUiData != null &&
			    _svSelectPopUpUiData._cb != null )
			{
				_svSelectPopUpUiData._cb();
			}
		}

		Deactivate ();
	}

	public void RefreshNationType(int nationType)
	{
		ClientConstDataMgr.Instance._curNationType = nationType;
		UpdateUi ();
	}
}
