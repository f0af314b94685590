//! シーンイベントのコマンドタイプ
public enum RbCommandType
{
	DIALOGUE,			// a line of a speaker
	IMAGE,				// a picture over the screens
	SFX,				// a sound or an effect
	MOVE_UI,			// a screen move
	UI_INDICATE,		// a button that the player must tap
	MISSION_BATTLE,		// the mission's spin with its forced result
}
