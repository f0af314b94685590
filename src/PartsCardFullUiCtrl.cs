/// <summary>
/// A parts card's face: its name, category and attack, defence and BC (PartsCardDb).
/// </summary>
public class PartsCardFullUiCtrl : UiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _statusLb = null;

	public void UpdateUi(int partsCardDbId)
	{
		PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(partsCardDbId) ?? new PartsCardDataDb();
		_nameLb.text = CapDbMgr.GetCap(partsCardDataDb.nameCapId);
		_statusLb.text = CapDbMgr.GetCap("parts_card_atk_def_bc", partsCardDataDb.offensePower, partsCardDataDb.defensePower, partsCardDataDb.tacticalPoint);
	}
}
