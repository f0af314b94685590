/// <summary>
/// A costume's face: its name and attack and defence as its leader wears it (CostumeDb).
/// </summary>
public class CostumeFullUiCtrl : UiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _statusLb = null;

	public void UpdateUi(CostumeDataCv costumeDataCv)
	{
		CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(costumeDataCv._id, costumeDataCv._leaderId) ?? new CostumeDbData();
		_nameLb.text = CapDbMgr.GetCap(costumeDbData.nameCapId);
		_statusLb.text = CapDbMgr.GetCap("costume_atk_def", costumeDbData.offensePower, costumeDbData.defensePower);
	}

	public void UpdateAndActivate(CostumeDataCv costumeDataCv)
	{
		Activate();
		UpdateUi(costumeDataCv);
	}
}
