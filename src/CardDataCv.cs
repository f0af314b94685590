using SecureTypeForUnity;

/// <summary>
/// A card gained as a reward or a drop: its kind, its db id and whether the player gets it for the first time.
/// </summary>
public class CardDataCv
{
    public CardDataCv(CardType cardType, SecureInt id, bool isNewCard)
    {
        _cardType = cardType;
        _id = id;
        _isNewCard = isNewCard;
    }

    public CardDataCv(DropItemData dropItemData)
        : this(dropItemData._type, dropItemData._id, false)
    {
    }

    public CardType _cardType { get; private set; }
    public SecureInt _id { get; private set; }
    public bool _isNewCard { get; private set; }
}
