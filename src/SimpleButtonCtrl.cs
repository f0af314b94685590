/*
 * Button that, on click, passes itself to its owner's DefaultButtonHandler; it can also disable
 * itself so that later clicks return early.
 */
using UnityEngine;

public class SimpleButtonCtrl : UiCtrl
{
    public UiCtrl _ownerlUiCtrl = null;

    public bool _disabledAfterOnClick = false;

    /// <summary>
    /// Returns the UILabel on this object if one exists, otherwise the first found among its
    /// children.
    /// </summary>
    public UILabel GetLabel()
    {
        UILabel label = GetComponent<UILabel>();
        if (label == null)
        {
            label = GetComponentInChildren<UILabel>();
        }

        return label;
    }

    void OnClick()
    {
        if (enabled == false)
        {
            return;
        }

        if (_ownerlUiCtrl != null)
        {
            _ownerlUiCtrl.DefaultButtonHandler(this);
        }

        if (_disabledAfterOnClick == true)
        {
            enabled = false;
        }

    }
}
