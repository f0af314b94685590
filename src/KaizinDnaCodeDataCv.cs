/// <summary>
/// Places a DNA code definition in a slot with a count, building the nested KaizinDnaCodeData from
/// three constructor arguments.
/// </summary>
public class KaizinDnaCodeDataCv
{
    public int _slotIndex;
    public KaizinDnaCodeData _kaizinDnaCodeData;
    public int _count;

    public KaizinDnaCodeDataCv(int slotIndex, int kaizinDnaCodeId, int itemDefId, int pieceNo, int count)
    {
        _slotIndex = slotIndex;
        _kaizinDnaCodeData = new KaizinDnaCodeData(kaizinDnaCodeId, itemDefId, pieceNo);
        _count = count;
    }
}
