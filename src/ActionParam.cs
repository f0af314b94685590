/// <summary>
/// Base of an action's numbers, as a slot pattern row gives them.
/// </summary>
public class ActionParam
{
}
