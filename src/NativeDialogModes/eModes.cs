/*
 * Native dialog mode numbers, counting up from zero: web view 0, share 1.
 */
using UnityEngine;

namespace NativeDialogModes {
	/// <summary>
	/// native用のヘッダーファイルを参照し、ネイティブ関連のモードを宣言する項目.
	/// </summary>
	public enum eModes {
		WEBVIEW_DIALOG_MODE				= 0,
		FAST_APP_SWITCH_SHARE_DIALOG	= ( WEBVIEW_DIALOG_MODE + 1 ),
	};
}
