/*
 * Value type holding one mode button's clear money reward, required energy and already formatted
 * coin reward text.
 */
using UnityEngine;

public struct MissionModeSelectPopUpUiBtnData
{
    public int _clearRewardMoney;
    public int _reqEnergy;
	public string _clearRewardCoin;

	public MissionModeSelectPopUpUiBtnData(int clearRewardMoney, int reqEnergy, string clearRewardCoin)
    {
        _clearRewardMoney = clearRewardMoney;
        _reqEnergy = reqEnergy;
		_clearRewardCoin = clearRewardCoin;
    }
}
