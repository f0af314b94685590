/// <summary>
/// How a friend search looks for players (no member is named by the callers yet).
/// </summary>
public enum DirectFindFriendType
{
}
