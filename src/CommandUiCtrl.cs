/*
 * Acts as a one-frame pop-up. On the first Update after activation it closes itself. It then
 * invokes the data's callback with the stored command arguments.
 */
using UnityEngine;

public class CommandUiCtrl : PopUpUiCtrl
{
    CommandUiData _uiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_Command);
    }

    void Update()
    {
        if (IsActive())
        {
            Deactivate();

            if (_uiData != null)
            {
                // The callback runs after Deactivate and receives arguments that may be null.
                _uiData._deactivateCb(_uiData._commandUiArgs);
            }
        }
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _uiData = uiData as CommandUiData;
    }
}
