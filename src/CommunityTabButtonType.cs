/// <summary>
/// The tabs of the community screen.
/// </summary>
public enum CommunityTabButtonType
{
	News,
}
