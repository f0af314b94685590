/// <summary>
/// What a loaded effect tells its callback: Destroy when it has played out and goes.
/// </summary>
public enum SfxEventType
{
	Destroy,
}
