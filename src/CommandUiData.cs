/*
 * Pop-up data for the command pop-up. It holds the callback that the controller invokes on
 * closing, plus optional arguments passed back to it.
 */
using UnityEngine;

public delegate void CommandUiDeacivateCbType(CommandUiArgs commandUiArgs);

public class CommandUiData : PopUpUiData
{
    public CommandUiDeacivateCbType _deactivateCb;
    public CommandUiArgs _commandUiArgs;

    public CommandUiData(
        CommandUiDeacivateCbType deactivateCb, 
        CommandUiArgs commandUiArgs = null)
        : base(UiId.PopUpUi_Command)
    {
        _deactivateCb = deactivateCb;
        // Arguments default to null and are passed to the callback unchanged.
        _commandUiArgs = commandUiArgs;
    }
}
