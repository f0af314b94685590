/// <summary>
/// The native news banners, by the address that the Android activity's showNewsBanner takes.
/// </summary>
public enum NewsBannerId
{
	GachaScene_Google = 0,
	GachaScene_Tstore = 1,
}
