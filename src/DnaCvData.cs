using System.Collections.Generic;

/// <summary>
/// The player's DNA sets.
/// </summary>
public class DnaCvData
{
    public List<DnaSetCvData> _dnaSetCvDataList = new List<DnaSetCvData>();

    /// <summary>
    /// The set with the given db id, or null when the player has none.
    /// </summary>
    public DnaSetCvData GetDnaSetCvData(int dnaSetDbId)
    {
        return _dnaSetCvDataList.Find(dnaSetCvData => dnaSetCvData._dnaSetDbId == dnaSetDbId);
    }
}
