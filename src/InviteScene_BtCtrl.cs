/*
 * Base for invite-screen buttons, holding the plugin that InviteSceneUi assigns on activation.
 */
using UnityEngine;

public class InviteScene_BtCtrl : UiCtrl {
	//ネイティブ
	public InviteScene_Native_Plugin _plugin;

	public InviteScene_BtCtrl() {
	}
}
