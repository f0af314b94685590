using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the DNA codes won, one pooled entry (the code's icon) per code; entries beyond the list are hidden.
/// </summary>
public class AcquiredDnaCodeListCtrl : UiCtrl
{
    List<GameObject> _acquiredDnaCodeListItemUiList = new List<GameObject>();

    public void UpdateUi(Dictionary<int, int> dnaCodeCountDic)
    {
        List<int> dnaCodeDbIdList = new List<int>(dnaCodeCountDic.Keys);

        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(dnaCodeDbIdList.Count, _acquiredDnaCodeListItemUiList);

        for (int i = 0; i < _acquiredDnaCodeListItemUiList.Count; i++)
        {
            DnaCodeUiCtrl dnaCodeUiCtrl = _acquiredDnaCodeListItemUiList[i].GetComponent<DnaCodeUiCtrl>();

            if (i < dnaCodeDbIdList.Count)
            {
                dnaCodeUiCtrl.Activate();
                dnaCodeUiCtrl.UpdateUi(dnaCodeDbIdList[i]);
            }
            else
            {
                dnaCodeUiCtrl.Deactivate();
            }
        }
    }
}
