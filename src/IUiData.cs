/// <summary>
/// Data that a screen receives when a move brings it up (ActivateAndUpdateAfterMove).
/// </summary>
public interface IUiData
{
}
