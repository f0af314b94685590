using System.Collections.Generic;

/// <summary>
/// A row of the conquest machine's pattern table (CmSlotPatternDb): in its group, the pattern that a line of
/// matchCount or more matchSlotId stops gives, its event, reward by mission level, and its draw weights.
/// </summary>
public class CmSlotPatternDataDb
{
	public int grpId;
	public int id;
	public CmSlotPattern pattern;
	public MissionEventType eventType;
	public CmSlotPatternWinType winType;
	public int matchSlotId;
	public int matchCount;
	public int rewardConquestPoint;
	public List<int> rewardCoinList = new List<int>();
	public List<float> paneltyCoinRatioList = new List<float>();
	public string descCapId2;	// the match table's description
	public float prob;          // the weight of the draw outside the maximum mode
	public float maximumProb;   // the weight of the draw in the maximum mode

	public int GetRewardCoin(int missionLv)
	{
		return rewardCoinList.Count > 0 ? rewardCoinList[System.Math.Min(missionLv, rewardCoinList.Count - 1)] : 0;
	}

	public float GetPaneltyCoinRatio(int missionLv)
	{
		return paneltyCoinRatioList.Count > 0 ? paneltyCoinRatioList[System.Math.Min(missionLv, paneltyCoinRatioList.Count - 1)] : 0f;
	}
}
