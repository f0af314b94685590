using System.Collections.Generic;

/// <summary>
/// The DNA strike page's data: the DNA set and the piece to strike for, the targets found, and the
/// last strike's result with its data (InvalidResultType and null when none).
/// </summary>
public class StrikeUiData : IUiData
{
	public DnaSetCvData _dnaSetCvData;
	public int _dnaCodeDbId;
	public List<StrikeTargetDataCv> _strikeTargetDataCvList;
	public BattleResultType _battleResultType;
	public DnaPvpBattleResultDataCv _dnaPvpBattleResultDataCv;

	public StrikeUiData(DnaSetCvData dnaSetCvData, int dnaCodeDbId, List<StrikeTargetDataCv> strikeTargetDataCvList,
		BattleResultType battleResultType, DnaPvpBattleResultDataCv dnaPvpBattleResultDataCv)
	{
		_dnaSetCvData = dnaSetCvData;
		_dnaCodeDbId = dnaCodeDbId;
		_strikeTargetDataCvList = strikeTargetDataCvList;
		_battleResultType = battleResultType;
		_dnaPvpBattleResultDataCv = dnaPvpBattleResultDataCv;
	}
}
