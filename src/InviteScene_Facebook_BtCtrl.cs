/*
 * On click, passes the shown invite code to the plugin's Facebook post.
 */
using UnityEngine;

public class InviteScene_Facebook_BtCtrl : InviteScene_BtCtrl {
	//ネイティブ
	public InviteSceneUi _inviteSceneUi;

	public InviteScene_Facebook_BtCtrl() {
	}
	
	void OnClick() {
		// FaceBook
		this._plugin.FacbookPost(this._inviteSceneUi._inviteCodeLb.text);
	}
}
