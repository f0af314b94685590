/// <summary>
/// Opens the raid list pop-up, with auto close turned off.
/// </summary>
public class RaidListPopUpUiData : PopUpUiData {

	public RaidListPopUpUiData() : base(UiId.PopUpUi_MissionRaidListPopUpUi, false) {
	}

}
