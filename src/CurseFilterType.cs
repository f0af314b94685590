/// <summary>
/// Where a text is checked against the curse-word table: a message, or a name.
/// </summary>
public enum CurseFilterType
{
	Message,
	Name,
}
