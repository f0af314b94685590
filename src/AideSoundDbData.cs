/// <summary>
/// A voice line of an aide (AideDbData.gachaSuperRare): its sound id.
/// </summary>
public class AideSoundDbData
{
	public int soundDbId;
}
