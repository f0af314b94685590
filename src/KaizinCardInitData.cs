/// <summary>
/// A kaizin card of a strike target as first set up (no field is read by the callers yet).
/// </summary>
public class KaizinCardInitData
{
}
