/*
 * On click, builds the email subject and a body carrying the shown invite code from captions, and
 * passes both to the plugin.
 */
using UnityEngine;

public class InviteScene_Email_BtCtrl : InviteScene_BtCtrl {
	//ネイティブ
	public InviteSceneUi _inviteSceneUi;
	
	public InviteScene_Email_BtCtrl() {
	}
	
	void OnClick() {
		// メール
		string subject = CapDbMgr.GetCap("invite_scene_email_subject");
		string message = CapDbMgr.GetCap("invite_scene_email_body", this._inviteSceneUi._inviteCodeLb.text);

		this._plugin.SendMail(subject,message);

	}
}
