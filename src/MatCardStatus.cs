/// <summary>
/// Whether the cards of an evolve material slot are all equipped, linked or locked (no member is named by the callers yet).
/// </summary>
public enum MatCardStatus
{
}
