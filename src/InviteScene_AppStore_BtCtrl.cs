/*
 * Opens the store page through the native plugin on click, unless the button is disabled.
 */
using UnityEngine;

public class InviteScene_AppStore_BtCtrl : InviteScene_BtCtrl {
	public InviteScene_AppStore_BtCtrl() {
	}

	private void OnClick() {
		//　ボタン無効の場合は何もしない
		if (this.enabled == false) {
			return;
		}

		this._plugin.GoToStore();
	}
}
