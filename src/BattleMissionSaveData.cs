using System.Collections.Generic;
using Entity;

/// <summary>
/// What is saved of a battle mission in progress: the battle, the round, the state and the rewards so far.
/// </summary>
public class BattleMissionSaveData : BattleSaveData
{
    public int _curRoundIndex;
    public int _maxRoundCount;
    public BattleMissionState _battleMissionState;
    public bool _isRewardAgain;
    public List<int> _opponentDeckCurGutsList;
    public TacticsMachSlotPattern _rewardTmSlotPattern;
    public List<RewardQuantity> _battleMissionRewardList;
}
