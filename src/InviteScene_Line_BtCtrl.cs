/*
 * On click, wraps the shown invite code in the LINE caption text and opens it through the plugin.
 */
using UnityEngine;

public class InviteScene_Line_BtCtrl : InviteScene_BtCtrl {
	//ネイティブ
	public InviteSceneUi _inviteSceneUi;
	
	public InviteScene_Line_BtCtrl() {
	}
	
	void OnClick() {
		// LINE
		string message = CapDbMgr.GetCap("invite_scene_line_body", this._inviteSceneUi._inviteCodeLb.text);
		this._plugin.SendLine(message);
	}
}
