/*
 * Tab button that, on click, passes its _index to the owning list control; subclasses may override
 * HandleClick.
 */
using UnityEngine;

public class SceneTabBtCtrl : UiCtrl
{
    public SceneTabBtListCtrl _sceneTabBtListCtrl = null;

    public int _index = 0;

    void OnClick()
    {
        HandleClick();
    }

    protected virtual void HandleClick()
    {
        _sceneTabBtListCtrl.HandleSelectSceneMenuBtEvent(_index);
    }
}
