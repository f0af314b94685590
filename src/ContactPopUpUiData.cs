/*
 * Opens the contact pop-up for the given id without extra fields.
 */
using UnityEngine;

public class ContactPopUpUiData : PopUpUiData
{
    public ContactPopUpUiData(UiId uiId)
        : base(uiId)
    {
    }
}
