//! シーンイベントが移動させる Ui
public enum SceneEvent_MoveUiId
{
	None,
	HomeUi,
	MissionSelectSceneUi,
	CharSelectUi,
}
