/// <summary>
/// Nation indexes with a meaning of their own: the legacy regional server, and no regional server
/// (the world server, 0: the transfer saves it where LogInUiCtrl.cs:199 saves 0).
/// </summary>
public static class NationType
{
	public const int Old = (int)NationType_Def.Korea;
	public const int INVALID_NATION = (int)NationType_Def.GlobalAndroid;
}
