/*
 * Draws an experience value as one digit widget per character of its decimal text. Widgets are
 * pooled through the PrefabLoader, and extra ones are hidden. For 350, three ExpNumUiCtrl widgets
 * show 3, 5 and 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class RewardExpUiCtrl : UiCtrl
{
    List<GameObject> _expUiList = new List<GameObject>();


    public RewardExpUiCtrl()
    {
    }

    public void UpdateUi(int exp)
    {
        string expStr = exp.ToString();

        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(expStr.Length, _expUiList);

        for (int i = 0; i < _expUiList.Count; i++)
        {
            var go = _expUiList[i];

            if (i < expStr.Length)
            {
                char c = expStr[i];
                // A '-' in a negative value gives -1 here, which ExpNumUiCtrl maps to no sprite
                // name.
                int num = (int)(char.GetNumericValue(c));

                go.GetComponent<ExpNumUiCtrl>().ActivateAndUpdateUi(num);
            }
            else
            {
                go.GetComponent<ExpNumUiCtrl>().Deactivate();
            }
        }
    }
}
