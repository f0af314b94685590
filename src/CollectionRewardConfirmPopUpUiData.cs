/*
 * Carries the count, icon path, name and close callback for the collection reward confirmation
 * pop-up. _cb stays writable so the controller can clear it after calling it once.
 */
using UnityEngine;
using SecureTypeForUnity;

public class CollectionRewardConfirmPopUpUiData : PopUpUiData
{
	public CollectionRewardConfirmPopUpUiData(UiId uiId, int rewardCount, string rewardIconPath, string rewardName, CallbackType cb) : base(uiId, false)
	{
		this._rewardCount = rewardCount;
		this._rewardIconPath = rewardIconPath;
		this._rewardName = rewardName;
		this._cb = cb;
	}
	
	public int _rewardCount;
	public string _rewardIconPath;
	public string _rewardName;
	public CallbackType _cb;
}
