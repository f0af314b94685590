//! ランキング画面情報
/*!
	さまざまなオブジェクトが保持するROM/RAM的な静的データなどを格納する場所。
	デ－タ初期化モジュールが用意するバッファクラスから、ロード時に初期化される。
*/
public class RankingUiData : IUiData
{
	//プロパティ
	public string _rewardsDescWebUri
	{ get; private set; }

	//報酬解説ページの表示するかどうかの変数。サーバから毎回取得することになる
	public int _openState;

	/// <summary>
	/// openState defaults to 0, and RankingUiCtrl shows the reward page button only when it equals
	/// 1.
	/// </summary>
	public RankingUiData(string rewardsDescWebUri, int openState = 0)
	{
		_rewardsDescWebUri = rewardsDescWebUri;
		_openState = openState;
	}
}
