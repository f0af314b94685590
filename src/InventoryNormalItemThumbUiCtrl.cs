using UnityEngine;

/// <summary>
/// A normal item's thumbnail with its name and, when it is held, how many.
/// </summary>
public class InventoryNormalItemThumbUiCtrl : UiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _countLb = null;
	public GameObject _infoGo = null;

	public void ActivateAndUpdateUi(NormalItemCvData normalItemCvData)
	{
		Activate();

		NormalItemDbData normalItemDbData = NormalItemDbMgr.Instance.GetNormalItemDbData(normalItemCvData._id);
		_nameLb.text = normalItemDbData != null ? CapDbMgr.GetCap(normalItemDbData.nameCapId) : normalItemCvData._id.ToString();
		_countLb.text = normalItemCvData._count >= 0 ? normalItemCvData._count.ToString() : "";
	}

	public void DeactivateInfoUi()
	{
		NGUITools.SetActive(_infoGo, false);
	}
}
