/*
 * Represents one command of a scene event. The type field picks which of the info objects applies.
 * The copy constructor builds a new command from an existing one.
 */
using System;

/*=================================================================================================
	概要:	シーンイベントのコマンド
=================================================================================================*/
[Serializable]
public class RbCommand
{
	public RbCommandType type;

	//! 話すスピーカーの speakerList 上の位置 (DIALOGUE)
	public int speakerIndex;

	public RbCmdDialogueInfo dialogueInfo;
	public RbCmdImageInfo imageInfo;
	public RbCmdSfxInfo sfxInfo;
	public RbCmdMoveUiInfo moveUiInfo;
	public RbCmdUiIndicateInfo uiIndicateInfo;
	public RbCmdMissionBattleInfo missionBattleInfo;

	public RbCommand()
	{
	}

	public RbCommand(RbCommand src)
	{
		this.type = src.type;
		this.speakerIndex = src.speakerIndex;
		// Each info that is present is replaced by its Clone, cast back with as; an info that is
		// absent stays null.
		this.dialogueInfo = (src.dialogueInfo != null) ? src.dialogueInfo.Clone() as RbCmdDialogueInfo : null;
		this.imageInfo = (src.imageInfo != null) ? src.imageInfo.Clone() as RbCmdImageInfo : null;
		this.sfxInfo = (src.sfxInfo != null) ? src.sfxInfo.Clone() as RbCmdSfxInfo : null;
		this.moveUiInfo = (src.moveUiInfo != null) ? src.moveUiInfo.Clone() as RbCmdMoveUiInfo : null;
		this.uiIndicateInfo = (src.uiIndicateInfo != null) ? src.uiIndicateInfo.Clone() as RbCmdUiIndicateInfo : null;
		this.missionBattleInfo = (src.missionBattleInfo != null) ? src.missionBattleInfo.Clone() as RbCmdMissionBattleInfo : null;
	}
}
