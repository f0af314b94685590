/// <summary>
/// One DNA code of a DNA set and how many of it the player holds.
/// </summary>
public class DnaCodeCvData
{
    public int _dnaSetDbId;
    public int _dnaCodeDbId;
    public int _dnaCodeCount;
}
