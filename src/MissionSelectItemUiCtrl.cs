using UnityEngine;

/// <summary>
/// A stage of the mission-select screen's list (the scene names it after its id, so that it can be told apart);
/// a click goes to the screen.
/// </summary>
public class MissionSelectItemUiCtrl : MonoBehaviour
{
	public UILabel _nameLb = null;

	private MissionSelectSceneUiCtrl _sceneUiCtrl = null;
	private int _id = -1;

	public void UpdateUi(MissionSelectSceneUiCtrl sceneUiCtrl, int id, string name)
	{
		_sceneUiCtrl = sceneUiCtrl;
		_id = id;
		_nameLb.text = name;
	}

	public void HandleClickItem()
	{
		_sceneUiCtrl.HandleClickItem(_id);
	}
}
