/*
 * Fills a row of acquired-card widgets from a list of card entries or from a list of raw ids,
 * using the same loop for both input types. The PrefabLoader on this object is asked to provide
 * widgets for the input count in the pooled list. Every pooled widget is then walked in order: the
 * first N are initialised and shown with the matching id, and any widget past the input count is
 * deactivated. With 3 ids and 5 pooled widgets, widgets 0 to 2 show cards and widgets 3 and 4 are
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcquiredKaizinCardListCtrl : UiCtrl
{
    /// <summary>
    /// The pool is kept between calls and handed to GetGoList each time, so widgets built for an
    /// earlier, longer list stay in it and are hidden by the loop.
    /// </summary>
    List<GameObject> _acquiredKaizinCardListItemUiList = new List<GameObject>();


    public AcquiredKaizinCardListCtrl()
    {
    }

    public void UpdateUi(List<CardDataCv> kaizinCardIdList)
    {
        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(kaizinCardIdList.Count, _acquiredKaizinCardListItemUiList);

        for (int i = 0; i < _acquiredKaizinCardListItemUiList.Count; i++)
        {
            var go = _acquiredKaizinCardListItemUiList[i];

            if (i < kaizinCardIdList.Count)
            {
                // Only the card's _id is used here, cast to int.
                int idx = (int)kaizinCardIdList[i]._id;

                // Init runs before every activation, so a reused widget fetches its thumbnail
                // controller again before it is drawn.
                go.GetComponent<AcquiredKaizinCardListItemUiCtrl>().Init();
                go.GetComponent<AcquiredKaizinCardListItemUiCtrl>().ActivateAndUpdateUi(idx);
            }
            else
            {
                go.GetComponent<AcquiredKaizinCardListItemUiCtrl>().Deactivate();
            }
        }
    }

    public void UpdateUi(List<SecureTypeForUnity.SecureInt> kaizinCardIdList)
    {
        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(kaizinCardIdList.Count, _acquiredKaizinCardListItemUiList);

        for (int i = 0; i < _acquiredKaizinCardListItemUiList.Count; i++)
        {
            var go = _acquiredKaizinCardListItemUiList[i];

            if (i < kaizinCardIdList.Count)
            {
                // The SecureInt is cast straight to the int id; nothing else is read from it.
                int idx = (int)kaizinCardIdList[i];

                go.GetComponent<AcquiredKaizinCardListItemUiCtrl>().Init();
                go.GetComponent<AcquiredKaizinCardListItemUiCtrl>().ActivateAndUpdateUi(idx);
            }
            else
            {
                go.GetComponent<AcquiredKaizinCardListItemUiCtrl>().Deactivate();
            }
        }
    }
}
