/// <summary>
/// The base card and materials chosen for a level extension (no field is read by the callers yet).
/// </summary>
public class ExtendLvSelectedCardData
{
}
