//! ランキング画面に表示するコンテンツの情報
/*!
	さまざまなオブジェクトが保持するROM/RAM的な静的データなどを格納する場所。
	デ－タ初期化モジュールが用意するバッファクラスから、ロード時に初期化される。
*/
public class RankingContentsUiData : ButtonContentsUiData
{
	public int _ranking
	{ get; private set; }

	/// <summary>
	/// A ranking of -1 marks the "around my ranking" entry in RankingUiCtrl; cap is the button
	/// label.
	/// </summary>
	public RankingContentsUiData(int ranking, string cap) : base(cap, false)
	{
		_ranking = ranking;
	}
}
