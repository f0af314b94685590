/*
 * Fills a row of clear-reward item slots from a list of item ids. The slot list is pooled through
 * the PrefabLoader. Each slot can show a card, parts card or normal item, chosen by its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClearRewardCardListCtrl : UiCtrl
{
    List<GameObject> _clearRewardCardListItemUiList = new List<GameObject>();


    public ClearRewardCardListCtrl()
    {
    }

    public void UpdateUi(List<int> itemIdList)
    {
        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(itemIdList.Count, _clearRewardCardListItemUiList);

        for (int i = 0; i < _clearRewardCardListItemUiList.Count; i++)
        {
            var go = _clearRewardCardListItemUiList[i];

            // Unlike the other list controllers, Init runs on every pooled slot before the show or
            // hide branch, including slots about to be hidden. MissionAcquiredItemUiCtrl.Init only
            // fetches controllers that are still null, so repeated calls keep the cached ones.
            go.GetComponent<MissionAcquiredItemUiCtrl>().Init();

            if (i < itemIdList.Count)
            {
                int idx = itemIdList[i];

                go.GetComponent<MissionAcquiredItemUiCtrl>().ActivateAndUpdateUi(idx);
            }
            else
            {
                go.GetComponent<MissionAcquiredItemUiCtrl>().Deactivate();
            }
        }
    }
}
