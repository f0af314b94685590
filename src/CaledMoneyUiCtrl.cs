/*
 * Draws a money amount as one sprite digit per character of its decimal text. The number of
 * widgets is set through the PrefabLoader, and extra pooled widgets are hidden. For 1205, the text
 * "1205" gives four widgets showing 1, 2, 0 and 5.
 */
using System.Collections.Generic;
using UnityEngine;

public class CaledMoneyUiCtrl : UiCtrl
{
    List<GameObject> _numUiList = new List<GameObject>();


    public CaledMoneyUiCtrl()
    {
    }

    public void UpdateUi(long money)
    {
        string moneyStr = money.ToString();

        PrefabLoader prefabLoader = gameObject.GetComponent<PrefabLoader>();
        prefabLoader.GetGoList(moneyStr.Length, _numUiList);

        for (int i = 0; i < _numUiList.Count; i++)
        {
            var go = _numUiList[i];

            if (i < moneyStr.Length)
            {
                char c = moneyStr[i];
                // char.GetNumericValue returns -1 for a non-digit such as the '-' of a negative
                // amount. MoneyNumUiCtrl maps that value to no sprite name.
                int num = (int)(char.GetNumericValue(c));

                go.GetComponent<MoneyNumUiCtrl>().ActivateAndUpdateUi(num);
            }
            else
            {
                go.GetComponent<MoneyNumUiCtrl>().Deactivate();
            }
        }
    }
}
