/*
 * Switches between child UIs. MoveUi calls OnStartMoveUi and starts ProcessMoveUi, which destroys
 * the old child, waits two frames and then creates and activates the new one. The remaining
 * activation is stored in _activateCb, which UpdateUiPerTick runs once on a later tick; that
 * callback finishes the move and calls EndMoveUi. A sequence counter lets only the newest move go
 * ahead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneUiCtrl : UiCtrl
{
    public virtual void MoveUi(UiId uiId, IUiData uiData = null)
    {
        OnStartMoveUi(uiId);
        StartCoroutine(ProcessMoveUi(uiId, uiData));
    }

    /// <summary>
    /// Example: move A takes 1, and move B takes 2 before A's two frames pass. A then sees 1 != 2
    /// and stops, so only B activates a child.
    /// </summary>
    int _moveUiSeq = 0;

    IEnumerator ProcessMoveUi(UiId uiId, IUiData uiData = null)
    {
        int moveUiSeq = ++_moveUiSeq;
        _oldChildUiId = _curChildUiId;

        DeactivateOldChildUi();

        yield return null;

        yield return null;
        if (moveUiSeq != _moveUiSeq)
        {
            yield break;
        }
        CvEventMgr.SendUpdateTickerUiEvent(new CvEventMgr.UpdateTickerUiEventArgs(uiId, null));

        UiCtrl newChildUiCtrl = ActivateNewChildUi(uiId, uiData);

        DisableIndicateTargetInChildren();

        // Completion is deferred to UpdateUiPerTick, which runs the callback once and then clears
        // it.
        _activateCb = delegate ()
        {
            newChildUiCtrl.ActivateAndUpdateAfterMove(uiData);

            // On the root while a sub scene is loading, OnEndMoveUi is skipped so the overlay
            // stays up until the sub move ends.
            if (this.GetType() == typeof(RootUiCtrl) && GetRootUiCtrl()._isLoadingSubUi == true)
            {

            }
            else
            {
                OnEndMoveUi();
            }

            EndMoveUi();
        };
    }

    /// <summary>
    /// Deactivates, uninitialises and destroys the old child, and removes its dictionary entry.
    /// </summary>
    public virtual void DeactivateOldChildUi()
    {
        if (_oldChildUiId != UiId.InvalidId
            && _uiCtrlDic.ContainsKey(_oldChildUiId))
        {
            UiCtrl oldUiCtrl = _uiCtrlDic[_oldChildUiId];
            if (oldUiCtrl != null)
            {
                oldUiCtrl.Deactivate();
                oldUiCtrl.Uninit();
                Destroy(oldUiCtrl.gameObject);
                bool removeRet = _uiCtrlDic.Remove(_oldChildUiId);
            }
        }
    }

    public virtual UiCtrl ActivateNewChildUi(UiId uiId, IUiData uiData = null)
    {
        _curChildUiId = uiId;
        InstantiateUi(_curChildUiId);
        UiCtrl newUiCtrl = _uiCtrlDic[_curChildUiId];
        newUiCtrl.Init();
        newUiCtrl.Activate();
        return newUiCtrl;
    }
    
    CallbackType _activateCb = null;

    protected override void UpdateUiPerTick()
    {
        base.UpdateUiPerTick();

        if (_activateCb != null)
        {
            _activateCb();
            _activateCb = null;
        }
    }

    /// <summary>
    /// Clearing _activateCb here stops a pending callback from an earlier move from firing.
    /// </summary>
    protected virtual void OnStartMoveUi(UiId uiId)
    {
        GetRootUiCtrl()._isLoadingSubUi = false;
        if (this.GetType() != typeof(RootUiCtrl))
        {
            GetRootUiCtrl()._isLoadingSubUi = true;
        }
        else
        {
            RootUiCtrl rootUiCtrl = this as RootUiCtrl;
            rootUiCtrl._curSceneUiId = uiId;
        }

        _activateCb = null;

        GetRootUiCtrl()._sceneChangeScreenSp.enabled = true;
        // The debug setting chooses between turning off the UI camera and showing the connecting
        // pop-up; OnEndMoveUi reverses the same choice.
        if (RbDebug._setting._isSceneLoadCameraOff)
        {
            UICamera.mainCamera.enabled = false;
        }
        else
        {
            CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent(null);
        }

        GetRootUiCtrl()._topMenuUiCtrl.UpdateInformMsg(false);
    }

    void OnEndMoveUi()
    {
        GetRootUiCtrl()._sceneChangeScreenSp.enabled = false;

        if (RbDebug._setting._isSceneLoadCameraOff)
        {
            UICamera.mainCamera.enabled = true;
        }
        else
        {
            CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
        }

        GetSceneEventUiCtrl().SetLastButtonIndicatorTriggered(false);
    }

    protected virtual void EndMoveUi()
    {
        
    }
}
