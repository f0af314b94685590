/*
 * Strike button whose click sends a move event to the DNA PvP page with no UI data.
 */
using UnityEngine;
using Entity;

/// <summary>
/// HomeUiStrikeBtCtrl.
/// </summary>
public class HomeUiStrikeBtCtrl : UiCtrl
{
    private void OnClick()
    {
        CvEventMgr.SendMoveUiEvent(
            this,
           new CvEventMgr.MoveUiEventArgs(
               UiId.Pvp_DnaPvpPageUi, 
               null, 
               null));
    }
}
