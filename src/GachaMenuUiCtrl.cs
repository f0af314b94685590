/*
 * Works as a radio-style menu for the gacha scene: when a checkbox turns on, the index of the
 * first checked box goes to _gachaSceneUiCtrl, and SetChecked lets the scene select a box from
 * code.
 */
using UnityEngine;

public class GachaMenuUiCtrl : UiCtrl
{
    #region Const and static variable
    private const int EventGachaBtIdx = 2;
    #endregion Const and static variable

    #region Public Variables

    public GachaSceneUiCtrl _gachaSceneUiCtrl;
    public UICheckbox[] _menuCheckBoxList;

    /// <summary>
    /// Stays false until the first selection, so the opening selection is silent and later ones
    /// play the radio button sound.
    /// </summary>
    public bool _isNotFirst = false;

    #endregion Public Variables

    #region Private Variables

    private int _prevMenuBtIdx;

    #endregion Private Variables

    private void OnActivate(bool check)
    {
        if (check)
        {
            for (int i = 0; i < _menuCheckBoxList.Length; i++)
            {
                UICheckbox checkbox = _menuCheckBoxList[i];

                if(checkbox.isChecked)
                {
                    // With event gacha turned off, picking index 2 rechecks the previous menu and
                    // shows an under-construction popup instead of switching screens.
                    if(!ClCvCommonInterface.Instance._clCtrl.EventGachaEnabled() && i == EventGachaBtIdx )
                    {
                        SetChecked(_prevMenuBtIdx);
                        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("under_construction"));
                        break;
                    }

                    if (_isNotFirst)
                    {
                        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_radiobutton");
                    }
                    else
                    {
                        _isNotFirst = true;
                    }
                    
                    _gachaSceneUiCtrl.HandleClickMenuBtEvent(i);
                    _prevMenuBtIdx = i;
                    break;
                }
            }
        }
    }

    public void SetChecked( int index )
    {
        foreach(UICheckbox checkbox in _menuCheckBoxList)
        {
            checkbox.isChecked = false;
        }

        // index must lie within _menuCheckBoxList; all boxes are cleared first so that exactly one
        // stays checked.
        _menuCheckBoxList[index].isChecked = true;
    }
}
