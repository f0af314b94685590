/// <summary>
/// Base of the battle actions as the view shows them; each kind of action derives from it.
/// </summary>
public class ActionCvData
{
}
