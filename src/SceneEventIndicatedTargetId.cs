//! シーンイベントが光を当てるボタン
public enum SceneEventIndicatedTargetId
{
	None,
	/// <summary>
	/// FindIndicateTarget looks for the child named SpinBt under an active MissionUi.
	/// </summary>
	MissionUi_SpinBt,
	/// <summary>
	/// Looked for as the child QuestBt under an active HomeUi.
	/// </summary>
	HomeUi_QuestBt,
	HomeUi_GiftBt,
}
