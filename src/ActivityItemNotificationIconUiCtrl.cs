/*
 * Shows how many item activity stacks are in effect and opens a buff popup on click. UpdateUi
 * stores the status and writes the count to the label, and OnClick later queues a
 * NormalItemBuffPopUpUiData built from that stored status.
 */
using UnityEngine;
using Entity;

/// <summary>
/// ActivityItemNotificationIconUiCtrl
/// </summary>
public class ActivityItemNotificationIconUiCtrl : UiCtrl
{
    //==================================
    // public field
    //==================================
    public GameObject _countUi;
    public UILabel _countLb;

    //==================================
    // public method (UiCtrl override)
    //==================================
    ItemActivityStatus _itemActivityStatus;
    public void UpdateUi(ItemActivityStatus itemActivityStatus)
    {
        _itemActivityStatus = itemActivityStatus;

        // Counts stacks, not amounts. For example, missionDrinks with cnt {2, 0} plus battleDrinks
        // with cnt {1} gives 2, since only a stack whose cnt is above zero adds one.
        int count = 0;
        foreach (ItemActivityStack itemActivityStack in _itemActivityStatus.missionDrinks)
        {
            if (itemActivityStack.cnt > 0)
            {
                count++;
            }
        }

        foreach (ItemActivityStack itemActivityStack in _itemActivityStatus.battleDrinks)
        {
            if (itemActivityStack.cnt > 0)
            {
                count++;
            }
        }

        _countLb.text = count.ToString();
    }

    //==================================
    // event handler
    //==================================

    private void OnClick()
    {
        // Uses the status from the last UpdateUi call; before any call it is null.
        PopUpUiData popupUiData 
            = new NormalItemBuffPopUpUiData(_itemActivityStatus);

        CvEventMgr.SendActivateQueuedPopUpUiEvent(
            new CvEventMgr.ActivateQueuedPopUpUiEventArgs(
                popupUiData,
                null));
    }

}
