/// <summary>
/// A card given by a tutorial battle: cardType is "kaizin" or "parts".
/// </summary>
public class MiscCmd_CardReward
{
    public string cardType;
    public int cardId;
}
