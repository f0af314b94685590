/// <summary>
/// How a card won in a battle shows: the card reward pop-up or the card grade pop-up.
/// </summary>
public enum AcquiredCardDisplayUiType
{
	CardRewardUiType,
	CardGradeUiType,
}
