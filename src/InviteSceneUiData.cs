/// <summary>
/// Empty IUiData for the invite screen, with no fields.
/// </summary>
public class InviteSceneUiData : IUiData {
	public InviteSceneUiData() {
	}
}
