/// <summary>
/// Data that a UI receives once, when it is initialised (UiCtrl.Init).
/// </summary>
public interface IUiInitData
{
}
