/// <summary>
/// Nation indexes with a meaning of their own: the legacy regional server, and none chosen.
/// </summary>
public static class NationType
{
	public const int Old = (int)NationType_Def.Korea;
	public const int INVALID_NATION = -1;
}
