/// <summary>
/// The base card and materials chosen for a card evolution (no field is read by the callers yet).
/// </summary>
public class EvolveSelectedCardData
{
}
