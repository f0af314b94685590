/*
 * Forwards a tab index to _eventReceiver by calling SendMessage with HandleSelectSceneMenuBtEvent.
 */
using UnityEngine;

public class SceneTabBtListCtrl : UiCtrl
{
    public GameObject _eventReceiver = null;

    public void HandleSelectSceneMenuBtEvent(int index)
    {
        _eventReceiver.SendMessage("HandleSelectSceneMenuBtEvent", index);
    }
}
