/// <summary>
/// The thumbnail of a player's leader in the costume worn, over the agit (base) and the country's flag. Its art is
/// not in this program, so the thumbnail is shown blank.
/// </summary>
public class LeaderThumbUiCtrl : UiCtrl
{
	public void UpdateUi(int leaderDbId, int costumeDbId, int agitDbId, string countryCode)
	{
		Activate();
	}
}
