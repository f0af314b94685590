/// <summary>
/// An IUiInitData implementation that declares no members of its own.
/// </summary>
public class TitleSceneUiData : IUiInitData
{
}
