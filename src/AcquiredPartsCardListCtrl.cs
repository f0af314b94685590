/*
 * Fills a row of acquired parts-card widgets from a list of SecureInt ids. The PrefabLoader on
 * this object sizes the pooled list for the id count. Each id is cast to int and passed to an
 * initialised and activated item widget. Pooled widgets beyond the id count are deactivated, so an
 * empty list hides every widget the pool still holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcquiredPartsCardListCtrl : UiCtrl
{
    List<GameObject> _acquiredPartsCardListItemUiList = new List<GameObject>();


    public AcquiredPartsCardListCtrl()
    {
    }

    public void UpdateUi(List<SecureTypeForUnity.SecureInt> partsCardIdList)
    {
        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(partsCardIdList.Count, _acquiredPartsCardListItemUiList);

        for (int i = 0; i < _acquiredPartsCardListItemUiList.Count; i++)
        {
            var go = _acquiredPartsCardListItemUiList[i];

            if (i < partsCardIdList.Count)
            {
                int idx = (int)partsCardIdList[i];

                go.GetComponent<AcquiredPartsCardListItemUiCtrl>().Init();
                go.GetComponent<AcquiredPartsCardListItemUiCtrl>().ActivateAndUpdateUi(idx);
            }
            else
            {
                go.GetComponent<AcquiredPartsCardListItemUiCtrl>().Deactivate();
            }
        }
    }
}
