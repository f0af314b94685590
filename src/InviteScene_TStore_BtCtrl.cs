/*
 * A button that opens the store when clicked, unless the component is disabled.
 */
using UnityEngine;

public class InviteScene_TStore_BtCtrl : InviteScene_BtCtrl {
	public InviteScene_TStore_BtCtrl() {
	}

	private void OnClick() {
		if (this.enabled == false) {
			return;
		}

		this._plugin.GoToStore();
	}
}
