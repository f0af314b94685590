using UnityEngine;

/// <summary>
/// Copies the invite code to the phone's clipboard.
/// </summary>
public class InviteScene_ClipBoardCopy_BtCtrl : InviteScene_BtCtrl {
	//ネイティブ
	public InviteSceneUi _inviteSceneUi;

	public InviteScene_ClipBoardCopy_BtCtrl() {
	}
	
	void OnClick() {
		this._plugin.ClipBoardCopy(this._inviteSceneUi._inviteCodeLb.text);
	}
}
