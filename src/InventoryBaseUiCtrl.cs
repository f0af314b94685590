using System.Collections.Generic;

/// <summary>
/// Base of the inventory's list screens: the info rotation, the turn through what each thumbnail
/// shows (the screen lists the captions in InitInfoRotation and shows the current one in
/// UpdateInfoRotation).
/// </summary>
public class InventoryBaseUiCtrl : UiCtrl
{
	public InventoryInfoRotatorBtCtrl _infoRotatorBt = null;

	protected List<string> _infoCategoryLbCapIdList = new List<string>();
	protected int _maxInfoRotationCount = 0;
	protected int _currentInfoRotation = 0;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_infoCategoryLbCapIdList.Clear();
		InitInfoRotation();
	}

	protected virtual void InitInfoRotation()
	{
	}

	protected virtual void UpdateInfoRotation()
	{
	}

	/// <summary>
	/// Shows the given turn of the rotation (a sort that needs it, as the buff sort the buffs).
	/// </summary>
	protected void ChangeRotatorBt(int infoRotation)
	{
		if (infoRotation < 0 || infoRotation >= _maxInfoRotationCount)
		{
			return;
		}
		_currentInfoRotation = infoRotation;
		UpdateInfoRotation();
	}

	public void HandleClickInfoRotatorBt()
	{
		if (_maxInfoRotationCount <= 0)
		{
			return;
		}
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		ChangeRotatorBt((_currentInfoRotation + 1) % _maxInfoRotationCount);
	}
}
