/*
 * Converts the server's raid player records into RaiderCvData items and keeps the boss's maximum
 * guts alongside them.
 */
using System.Collections.Generic;

//! 討伐者画面情報
/*!
	さまざまなオブジェクトが保持するROM/RAM的な静的データなどを格納する場所。
	デ－タ初期化モジュールが用意するバッファクラスから、ロード時に初期化される。
*/
public class RaiderSceneUiData : IUiData
{
	//レイドボスを倒した人たち
	public List<RaiderCvData> _raiderCvDataList
	{ get; private set; }

	public int _raidKaizinMaxGuts
	{ get; private set; }

	/// <summary>
	/// Each record becomes one RaiderCvData, given the same maximum guts for its damage share. The
	/// list keeps the records' order until RaiderSceneUiCtrl sorts it in place.
	/// </summary>
	public RaiderSceneUiData(List<Entity.RaidPlayerRecord> playerRecords, int raidKaizinMaxGuts)
	{
		//RaiderCvDataに変換
		_raiderCvDataList = new List<RaiderCvData>();
		foreach (var playerRecord in playerRecords)
		{
			_raiderCvDataList.Add(new RaiderCvData(playerRecord, raidKaizinMaxGuts));
		}

		_raidKaizinMaxGuts = raidKaizinMaxGuts;
	}
}
