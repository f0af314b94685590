//! シーンイベントの発動条件
public enum SceneEventAdditonalTriggerCondition
{
	INVALID,
	INTRO,					// the story that opens a new game
	MISSION_FIRST_PLAY,		// argInteger: the mission played for the first time
	UI_ACTIVATE,			// argString: the UiId of the screen that has come up
	MISSION_CLEARED,		// argInteger: a mission that was cleared (a further condition)
	SCENE_EVENT_CLEARED,	// argString: the key of a scene event that has ended (a further condition)
}
