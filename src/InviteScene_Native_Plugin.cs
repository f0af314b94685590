// ======================================================
// インクルード
// ======================================================
using UnityEngine;
using Facebook;

// ======================================================
// クラス・列挙体
// ======================================================
public class InviteScene_Native_Plugin : MonoBehaviour {
	public InviteScene_Native_Plugin() {
	}

	void Awake () {
	}

	void OnDisable() {
	}

	// ======================================================
	// Publicメソッド
	// ======================================================
	//SMSを送信する
	public void SendSMS(string messageStr) {

		// The download links are appended here, so callers pass only the invite text; SendLine
		// does not add them.
		messageStr = AddDownLinkMessage(messageStr);
		UnityToAndroid.SendSms(messageStr);
	}
	
	//Mailを送信する
	public void SendMail(string subject,string messageBody) {

		messageBody = AddDownLinkMessage(messageBody);
		UnityToAndroid.SendEmail( subject, messageBody);
	}
	
	//　付与IDをクリップボードにコピーする
	public void ClipBoardCopy(string code){
		UnityToAndroid.ClipBoardCopy(code);
	}
	
	//　ストアへ飛ばす
	public void GoToStore() {
		// The same review URL is opened for every store button, whichever store was shown.
		string reviewUrl = ClientViewConst._urlData._userReviewUrl;
		UnityToAndroid.CallWebBrowser(reviewUrl);
	}
	
	//facebookポスト
	public void FacbookPost(string code) {
		// When not logged in, a click only starts the Facebook login; LoginCallback posts nothing,
		// so the feed post needs a later click.
		if (FB.IsLoggedIn == true) {
			// 付与IDをハメて送信
			string message = CapDbMgr.GetCap("facebook_post_message", code);
			string thumbUrl = ClientViewConst._urlData._fbInviteBanner;

			//ダウンロードURL追加
			message = AddDownLinkMessage(message);

			FB.Feed(string.Empty,
			        ClientViewConst._urlData._snsUrl,
			        string.Empty,
			        message,
			        ClientViewConst._urlData._snsUrl,
			        thumbUrl,
			        string.Empty,
			        string.Empty,
			        string.Empty,
			        string.Empty);
		} else {
			// facebookログイン
			FB.Login("email,publish_actions", LoginCallback);
		}
	}

	//ダウンロードURL追加
	public string AddDownLinkMessage(string msg) {

		// TStore builds add one TStore link; all others add both the iOS and the Android link,
		// each on its own line after the message.
		if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore) {
			msg = msg + "\n Tstore:" + ClientViewConst._urlData._tstoreDownloadUrl;
		} else {
			msg = msg + "\n IOS:" + ClientViewConst._urlData._iosDownloadUrl + "\n Andorid:" + ClientViewConst._urlData._androidDownloadUrl;
		}

		return msg;
	}
	
	//LINEポスト
	public void SendLine(string message) {
		// The message is URL-escaped and appended straight to the LINE button URL, so that URL has
		// to end where the text begins.
		Application.OpenURL(ClientViewConst._urlData._lineButtonUrl + WWW.EscapeURL(message));
	}

	// callback
	private void LoginCallback(FBResult result) {
		if (result.Error != null) {
			return;
		}
	}
}
