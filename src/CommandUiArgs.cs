/// <summary>
/// Base of the arguments that a command pop-up hands to its close callback.
/// </summary>
public class CommandUiArgs
{
	public CommandUiArgs()
	{
	}
}
