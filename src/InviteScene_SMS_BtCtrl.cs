/*
 * Builds the SMS caption around the shown invite code and sends it through the plugin.
 */
using UnityEngine;

public class InviteScene_SMS_BtCtrl : InviteScene_BtCtrl {
	//ネイティブ
	public InviteSceneUi _inviteSceneUi;

	public InviteScene_SMS_BtCtrl() {
	}

	void OnClick() {
		string message = CapDbMgr.GetCap("invite_scene_sms_text", this._inviteSceneUi._inviteCodeLb.text);

		this._plugin.SendSMS(message);
	}
}
