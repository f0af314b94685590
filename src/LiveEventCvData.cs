/// <summary>
/// A live event as the view shows it (no field is read by the callers yet).
/// </summary>
public class LiveEventCvData
{
}
