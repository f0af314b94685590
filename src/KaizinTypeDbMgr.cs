/// <summary>
/// The kaizin types.
/// </summary>
public class KaizinTypeDbMgr
{
	/// <summary>
	/// The type that the server sends as an int; one that no type has is InvalidType.
	/// </summary>
	public static KaizinType GetKaizinType(int kaizinTypeInt)
	{
		if (System.Enum.IsDefined(typeof(KaizinType), kaizinTypeInt))
		{
			return (KaizinType)kaizinTypeInt;
		}
		return KaizinType.InvalidType;
	}
}
