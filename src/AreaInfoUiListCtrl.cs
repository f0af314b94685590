using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The areas of the mission select, one tile each in the table's order, swiped sideways.
/// </summary>
public class AreaInfoUiListCtrl : HorizontalSwipingUiListCtrl
{
	public PrefabLoader _areaInfoPl;

	public void UpdateUi()
	{
		List<AreaDbData> areaDbDataList = AreaDbMgr.Instance.GetAreaDbDataList();
		List<GameObject> goList = new List<GameObject>();
		_areaInfoPl.GetGoList(areaDbDataList.Count, goList);
		_itemCount = areaDbDataList.Count;
		for (int i = 0; i < goList.Count; i++)
		{
			goList[i].name = "Area" + areaDbDataList[i].id;
			goList[i].transform.localPosition = new Vector3(i * _itemWidth, 0f, 0f);
			AreaInfoUiCtrl areaInfoUiCtrl = goList[i].GetComponent<AreaInfoUiCtrl>();
			areaInfoUiCtrl.Init();
			areaInfoUiCtrl.ActivateAndUpdateUi(this, i, areaDbDataList[i]);
		}
	}
}
