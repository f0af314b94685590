/*
 * Fills a row of normal-item widgets from a list of item ids. The widget list is pooled and sized
 * through the PrefabLoader on the same object. The first N widgets are initialised and shown with
 * their id, and any widget past the list's count is deactivated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcquiredNormalItemListCtrl : UiCtrl
{
    List<GameObject> _uiList = new List<GameObject>();


    public AcquiredNormalItemListCtrl()
    {
    }

    public void UpdateUi(List<int> normalItemIdList)
    {
        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(normalItemIdList.Count, _uiList);

        for (int i = 0; i < _uiList.Count; i++)
        {
            var go = _uiList[i];

            if (i < normalItemIdList.Count)
            {
                int idx = normalItemIdList[i];

                // Init runs on every update, so each shown widget fetches its thumbnail controller
                // again before ActivateAndUpdateUi uses it.
                go.GetComponent<NormalItemContentsUiCtrl>().Init();
                go.GetComponent<NormalItemContentsUiCtrl>().ActivateAndUpdateUi(idx);
            }
            else
            {
                go.GetComponent<NormalItemContentsUiCtrl>().Deactivate();
            }
        }
    }
}
