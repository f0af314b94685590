/// <summary>
/// A DNA set and its codes.
/// </summary>
public class DnaSetCvData
{
    public int _dnaSetDbId;
    public DnaCodeCvData[] _dnaCodeCvDataArray = new DnaCodeCvData[0];
}
