/// <summary>
/// A kaizin card as the client logic holds it for a battle: whose it is, its numbers, its slot and its level.
/// </summary>
public class KaizinCardData
{
    public KaizinCardData(ActorType actorType, OpponentType opponentType, long no, int id, int idx, float lv)
    {
        _actorType = actorType;
        _opponentType = opponentType;
        _no = no;
        _id = id;
        _idx = idx;
        _lv = lv;
    }

    public KaizinCardData(ActorType actorType, OpponentType opponentType, Entity.KaizinCard kaizinCard, int idx)
    {
        _actorType = actorType;
        _opponentType = opponentType;
        _id = kaizinCard.itemId;
        _extLv = kaizinCard.extLv;
        _cal = kaizinCard.cal;
        _idx = idx;
    }

    public ActorType _actorType;
    public OpponentType _opponentType;
    public long _no;
    public int _id;
    public int _idx;
    public float _lv;
    public int _extLv;
    public long _cal;
}
