using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene events' layer (story and tutorial over the screens). It registers itself for the
/// client logic on waking and stays hidden while no scene event runs. A scene event plays its
/// commands in order: a dialogue waits for a tap on the cover, an indication waits for the tap on
/// its button (the cover takes every other tap), the others run at once.
/// </summary>
public class SceneEventUiNewCtrl : UiCtrl
{
	// The pointer that a scene event puts over the button to press
	public GameObject _indicatorGo = null;
	public UILabel _indicatorLb = null;

	// The full-screen collider that takes the taps while a scene event runs
	public GameObject _coverGo = null;

	public GameObject _dialogueGo = null;
	public UILabel _speakerLb = null;
	public UILabel _dialogueLb = null;

	public GameObject _imageGo = null;
	public UITexture _imageTex = null;
	public UILabel _imageLb = null;

	public SceneEventCmdExecuteUiCtrl _cmdExecuteUiCtrl = null;

	// The scene events of the game
	public List<RbSceneEvent> _sceneEventList = new List<RbSceneEvent>();

	private bool _isDoingSceneEvent = false;
	private bool _isLastButtonIndicatorTriggered = false;
	private Transform _indicateTarget = null;

	private RbSceneEvent _curSceneEvent = null;
	private CallbackType _endCb = null;
	private int _cmdIndex = -1;
	private int _dialogueNo = 0;
	private string[] _textLines = null;
	private RbCmdMissionBattleInfo _missionBattleInfo = null;
	private RbCmdUiIndicateInfo _waitingIndicateInfo = null;
	private SceneEventIndicatedBtCtrl _indicatedBtCtrl = null;

	private class QueuedSceneEvent
	{
		public RbSceneEvent _sceneEvent;
		public CallbackType _endCb;
	}
	private List<QueuedSceneEvent> _queue = new List<QueuedSceneEvent>();

	const string ClearedKeyPrefix = "SceneEventCleared_";

	void Awake()
	{
		AwakeUi(UiId.SceneEventUi);

		ClCvCommonInterface._sceneEvtUiCtrl = this;
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		NGUITools.SetActive(_indicatorGo, false);
		Deactivate();
	}

	void Update()
	{
		// An indication waits for its button's screen to come up
		if (_waitingIndicateInfo != null)
		{
			Transform target = FindIndicateTarget(_waitingIndicateInfo.targetId);
			if (target != null)
			{
				_waitingIndicateInfo = null;
				Indicate(target);
			}
		}
	}

	public bool IsDoingSceneEvent()
	{
		return _isDoingSceneEvent;
	}

	// isIncludingQueued: also a scene event that waits to start
	public bool IsDoingSceneEvent(bool isIncludingQueued)
	{
		return _isDoingSceneEvent || (isIncludingQueued && _queue.Count > 0);
	}

	// The tutorial: the scene event of a mission's first play
	public bool IsDoingTutorial()
	{
		return _isDoingSceneEvent && _curSceneEvent.triggerCondition != null
			&& _curSceneEvent.triggerCondition.additionalCondition == SceneEventAdditonalTriggerCondition.MISSION_FIRST_PLAY;
	}

	/// <summary>
	/// The story that opens a new game; endCb runs when it has ended (at once when there is none).
	/// </summary>
	public void StartIntroSceneEvent(CallbackType endCb)
	{
		RbSceneEvent sceneEvent = FindSceneEvent(SceneEventAdditonalTriggerCondition.INTRO, 0, null);
		if (sceneEvent == null)
		{
			if (endCb != null)
			{
				endCb();
			}
			return;
		}
		StartSceneEvent(sceneEvent, endCb);
	}

	/// <summary>
	/// The scene event of a mission's first play (the tutorial), if the mission has one.
	/// </summary>
	public void StartSceneEventActionData(int missionId)
	{
		RbSceneEvent sceneEvent = FindSceneEvent(SceneEventAdditonalTriggerCondition.MISSION_FIRST_PLAY, missionId, null);
		if (sceneEvent != null)
		{
			StartSceneEvent(sceneEvent, null);
		}
	}

	/// <summary>
	/// The home screen has come up (after its move): the scene event that waited for it starts.
	/// </summary>
	public void NotifyHomeUiActivate_Post()
	{
		StartQueued();
	}

	// A screen has come up: the scene event that waits for it (once) is queued, and starts when none runs
	public void HandleActivateUiEvent(UiId uiId)
	{
		RbSceneEvent sceneEvent = FindSceneEvent(SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, uiId.ToString());
		if (sceneEvent == null || IsCleared(sceneEvent) || _queue.Exists(q => q._sceneEvent == sceneEvent)
			|| (_curSceneEvent != null && _curSceneEvent.id == sceneEvent.id))
		{
			return;
		}
		_queue.Add(new QueuedSceneEvent { _sceneEvent = sceneEvent, _endCb = null });
		if (uiId != UiId.HomeUi)
		{
			StartQueued();
		}
	}

	// The tutorial of the first DNA strike (against Akuratsu) is a scene event; none is in the data
	public bool _isAkuratsuTutorial = false;

	public bool CanActivateAkuratsuTutorialInDnaPvpPageUi()
	{
		return _isAkuratsuTutorial;
	}

	public void SetLastButtonIndicatorTriggered(bool isTriggered)
	{
		_isLastButtonIndicatorTriggered = isTriggered;
	}

	/// <summary>
	/// The forced result of the mission's spin that the running tutorial gives (null: none).
	/// </summary>
	public RbCmdMissionBattleInfo GetForcedMissionBattleInfo()
	{
		return _isDoingSceneEvent ? _missionBattleInfo : null;
	}

	/// <summary>
	/// The slot pattern (of the mission's group) that the tutorial's spin stops on; -1: none is forced.
	/// </summary>
	public int GetForcedSlotPatternId(int cmSlotPatternGrpId)
	{
		RbCmdMissionBattleInfo info = GetForcedMissionBattleInfo();
		if (info != null)
		{
			foreach (CmSlotPatternDataDb row in CmSlotPatternDbMgr.Instance.GetRows())
			{
				if (row.grpId == cmSlotPatternGrpId && row.pattern == info.cmSlotPattern)
				{
					return row.id;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// Takes the pointer down when what it points at lies under parent.
	/// </summary>
	public void DisableIndicateTarget(Transform parent)
	{
		if (_indicateTarget != null && _indicateTarget.IsChildOf(parent))
		{
			_indicateTarget = null;
			NGUITools.SetActive(_indicatorGo, false);
		}
	}

	#region TRIGGER
	/// <summary>
	/// Whether the scene event starts on this occasion: its trigger condition is of that kind and
	/// argument, and each of its further conditions holds.
	/// </summary>
	public static bool IsTriggered(RbSceneEvent sceneEvent, SceneEventAdditonalTriggerCondition condition, int argInteger, string argString)
	{
		SceneEventTriggerCondition trigger = sceneEvent.triggerCondition;
		if (trigger == null || trigger.additionalCondition != condition)
		{
			return false;
		}
		switch (condition)
		{
		case SceneEventAdditonalTriggerCondition.MISSION_FIRST_PLAY:
			if (trigger.argInteger != argInteger)
			{
				return false;
			}
			break;
		case SceneEventAdditonalTriggerCondition.UI_ACTIVATE:
			if (trigger.argString != argString)
			{
				return false;
			}
			break;
		case SceneEventAdditonalTriggerCondition.INTRO:
			break;
		default:
			return false;
		}
		if (sceneEvent.moreConditionList != null)
		{
			foreach (SceneEventMoreTriggerCondition more in sceneEvent.moreConditionList)
			{
				if (!IsMoreConditionMet(more))
				{
					return false;
				}
			}
		}
		return true;
	}

	static bool IsMoreConditionMet(SceneEventMoreTriggerCondition more)
	{
		switch (more.additionalCondition)
		{
		case SceneEventAdditonalTriggerCondition.MISSION_CLEARED:
			return ClCvCommonInterface.Instance._clCtrl.IsMissionLvCleared(more.argInteger, 1);
		case SceneEventAdditonalTriggerCondition.SCENE_EVENT_CLEARED:
			return PlayerPrefs.GetInt(ClearedKeyPrefix + more.argString, 0) == 1;
		default:
			return false;
		}
	}

	RbSceneEvent FindSceneEvent(SceneEventAdditonalTriggerCondition condition, int argInteger, string argString)
	{
		foreach (RbSceneEvent sceneEvent in _sceneEventList)
		{
			if (sceneEvent != null && IsTriggered(sceneEvent, condition, argInteger, argString))
			{
				return sceneEvent;
			}
		}
		return null;
	}

	static bool IsCleared(RbSceneEvent sceneEvent)
	{
		return !sceneEvent.notClearType && PlayerPrefs.GetInt(ClearedKeyPrefix + sceneEvent.sceneEventKey, 0) == 1;
	}
	#endregion TRIGGER

	#region EXECUTE
	void StartQueued()
	{
		if (_isDoingSceneEvent || _queue.Count == 0)
		{
			return;
		}
		QueuedSceneEvent queued = _queue[0];
		_queue.RemoveAt(0);
		StartSceneEvent(queued._sceneEvent, queued._endCb);
	}

	void StartSceneEvent(RbSceneEvent sceneEvent, CallbackType endCb)
	{
		if (_isDoingSceneEvent)
		{
			_queue.Add(new QueuedSceneEvent { _sceneEvent = sceneEvent, _endCb = endCb });
			return;
		}

		// The run works on a copy, so that the definition keeps its values
		_curSceneEvent = sceneEvent.Clone() as RbSceneEvent;
		_curSceneEvent.leaderKaizinType = GetLeaderKaizinType();
		_textLines = LoadTextLines(_curSceneEvent);
		_endCb = endCb;
		_cmdIndex = -1;
		_dialogueNo = 0;
		_missionBattleInfo = null;
		_isDoingSceneEvent = true;

		Activate();
		NGUITools.SetActive(_dialogueGo, false);
		NGUITools.SetActive(_imageGo, false);
		NGUITools.SetActive(_indicatorGo, false);
		NGUITools.SetActive(_coverGo, true);
		UICamera.cover = _coverGo;
		UICamera.coverOpening = null;

		ExecuteNextCmd();
	}

	static KaizinType GetLeaderKaizinType()
	{
		ClientLogic clientLogic = ClCvCommonInterface.Instance._clCtrl._clientLogic;
		KaizinType kaizinType = (clientLogic != null) ? clientLogic._player._kaizinType : KaizinType.None;
		// Before a leader is chosen (the intro) the text is the super type's
		if (kaizinType != KaizinType.Mechanic && kaizinType != KaizinType.Occult)
		{
			kaizinType = KaizinType.Super;
		}
		return kaizinType;
	}

	static string[] LoadTextLines(RbSceneEvent sceneEvent)
	{
		TextAsset textAsset = (sceneEvent.rbSceneEventText != null) ? sceneEvent.GetTranslationFile(GetLangType()) : null;
		if (textAsset == null)
		{
			return new string[0];
		}
		return textAsset.text.Replace("\r", string.Empty).Split('\n');
	}

	static CommonDefine.LangType GetLangType()
	{
		return CommonDefine.LangType.Eng;
	}

	void ExecuteNextCmd()
	{
		while (_isDoingSceneEvent)
		{
			_cmdIndex++;
			if (_cmdIndex >= _curSceneEvent.commandList.Count)
			{
				EndSceneEvent();
				return;
			}
			if (ExecuteCmd(_curSceneEvent.commandList[_cmdIndex]))
			{
				// The command waits for the player
				return;
			}
		}
	}

	// True when the command waits for a tap
	bool ExecuteCmd(RbCommand cmd)
	{
		switch (cmd.type)
		{
		case RbCommandType.DIALOGUE:
			ShowDialogue(cmd);
			_cmdExecuteUiCtrl._isWaitCmdEndCondition_Dialogue = true;
			return true;
		case RbCommandType.IMAGE:
			ShowImage(cmd.imageInfo);
			return false;
		case RbCommandType.SFX:
			if (cmd.sfxInfo != null && !string.IsNullOrEmpty(cmd.sfxInfo.sfxName))
			{
				ClientViewConst._soundMgrCtrl.OneShotPlay(cmd.sfxInfo.sfxName);
			}
			return false;
		case RbCommandType.MOVE_UI:
			MoveUi(cmd.moveUiInfo.uiToMove);
			return false;
		case RbCommandType.UI_INDICATE:
			NGUITools.SetActive(_dialogueGo, false);
			_cmdExecuteUiCtrl._isWaitCmdEndCondition_UiIndicate = true;
			_waitingIndicateInfo = cmd.uiIndicateInfo;
			return true;
		case RbCommandType.MISSION_BATTLE:
			_missionBattleInfo = cmd.missionBattleInfo;
			return false;
		}
		return false;
	}

	void ShowDialogue(RbCommand cmd)
	{
		int lineNo = _curSceneEvent.GetTranslationIndexBase(GetLangType()) + _dialogueNo;
		_dialogueNo++;
		string text = (lineNo < _textLines.Length) ? _textLines[lineNo] : string.Empty;
		RbCmdDialogueInfo dialogueInfo = cmd.dialogueInfo;
		if (dialogueInfo != null && dialogueInfo.isFormatString)
		{
			text = string.Format(text, GetFormatArgs(dialogueInfo.formatArgs));
		}

		SpeakerInfo speaker = (cmd.speakerIndex >= 0 && cmd.speakerIndex < _curSceneEvent.speakerList.Length)
			? _curSceneEvent.speakerList[cmd.speakerIndex] : null;
		_speakerLb.text = (speaker != null) ? GetSpeakerName(speaker) : string.Empty;
		_dialogueLb.text = text;
		NGUITools.SetActive(_dialogueGo, true);
	}

	// PLAYER_NAME stands for the player's name; any other argument is itself
	static object[] GetFormatArgs(string formatArgs)
	{
		string[] args = formatArgs.Split(',');
		object[] ret = new object[args.Length];
		for (int i = 0; i < args.Length; i++)
		{
			string arg = args[i].Trim();
			ret[i] = (arg == "PLAYER_NAME") ? ClCvCommonInterface.Instance._clCtrl._clientLogic._player._name : arg;
		}
		return ret;
	}

	static string GetSpeakerName(SpeakerInfo speaker)
	{
		if (speaker.speakerType == SpeakerType.Aide)
		{
			return CapDbMgr.GetCap("scene_event_speaker_aide");
		}
		return speaker.desc;
	}

	void ShowImage(RbCmdImageInfo imageInfo)
	{
		bool isShown = imageInfo != null && (imageInfo.texture != null || !string.IsNullOrEmpty(imageInfo.sprite));
		if (isShown)
		{
			_imageTex.mainTexture = imageInfo.texture;
			_imageLb.text = !string.IsNullOrEmpty(imageInfo.sprite) ? imageInfo.sprite : imageInfo.texture.name;
		}
		NGUITools.SetActive(_imageGo, isShown);
	}

	void MoveUi(SceneEvent_MoveUiId moveUiId)
	{
		switch (moveUiId)
		{
		case SceneEvent_MoveUiId.HomeUi:
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
			break;
		case SceneEvent_MoveUiId.MissionSelectSceneUi:
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionSelectSceneUi, null, null));
			break;
		}
	}

	// The button that an indication points at, once its screen is up
	Transform FindIndicateTarget(SceneEventIndicatedTargetId targetId)
	{
		UiId uiId;
		string path;
		switch (targetId)
		{
		case SceneEventIndicatedTargetId.MissionUi_SpinBt:
			uiId = UiId.MissionUi;
			path = "SpinBt";
			break;
		case SceneEventIndicatedTargetId.HomeUi_QuestBt:
			uiId = UiId.HomeUi;
			path = "QuestBt";
			break;
		default:
			return null;
		}
		RootUiCtrl rootUiCtrl = GetRootUiCtrl();
		if (rootUiCtrl == null)
		{
			return null;
		}
		foreach (UiCtrl uiCtrl in rootUiCtrl.GetComponentsInChildren<UiCtrl>())
		{
			if (uiCtrl.GetUiId() == uiId && uiCtrl.IsActive())
			{
				Transform target = FindChild(uiCtrl.transform, path);
				if (target != null && target.gameObject.activeInHierarchy)
				{
					return target;
				}
			}
		}
		return null;
	}

	static Transform FindChild(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name == name)
			{
				return child;
			}
			Transform found = FindChild(child, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	void Indicate(Transform target)
	{
		_indicateTarget = target;
		_indicatorGo.transform.position = target.position;
		_indicatorLb.text = CapDbMgr.GetCap("scene_event_indicate", target.name);
		NGUITools.SetActive(_indicatorGo, true);
		UICamera.coverOpening = target.gameObject;
		_indicatedBtCtrl = target.gameObject.AddComponent<SceneEventIndicatedBtCtrl>();
	}

	// The indicated button was tapped (after its own handler ran)
	public void HandleClickIndicatedTarget()
	{
		if (!_cmdExecuteUiCtrl._isWaitCmdEndCondition_UiIndicate)
		{
			return;
		}
		_isLastButtonIndicatorTriggered = true;
		EndIndicate();
		ExecuteNextCmd();
	}

	void EndIndicate()
	{
		_cmdExecuteUiCtrl._isWaitCmdEndCondition_UiIndicate = false;
		_waitingIndicateInfo = null;
		_indicateTarget = null;
		UICamera.coverOpening = null;
		NGUITools.SetActive(_indicatorGo, false);
		if (_indicatedBtCtrl != null)
		{
			Destroy(_indicatedBtCtrl);
			_indicatedBtCtrl = null;
		}
	}

	// A tap on the cover: the next line after a dialogue; ignored while a button is indicated
	public void HandleClickCoverBt()
	{
		if (!_cmdExecuteUiCtrl._isWaitCmdEndCondition_Dialogue)
		{
			return;
		}
		_cmdExecuteUiCtrl._isWaitCmdEndCondition_Dialogue = false;
		ExecuteNextCmd();
	}

	void EndSceneEvent()
	{
		if (!_curSceneEvent.notClearType)
		{
			PlayerPrefs.SetInt(ClearedKeyPrefix + _curSceneEvent.sceneEventKey, 1);
			PlayerPrefs.Save();
		}
		EndIndicate();
		_cmdExecuteUiCtrl._isWaitCmdEndCondition_Dialogue = false;
		_isDoingSceneEvent = false;
		_curSceneEvent = null;
		_missionBattleInfo = null;
		if (UICamera.cover == _coverGo)
		{
			UICamera.cover = null;
		}
		NGUITools.SetActive(_coverGo, false);
		Deactivate();

		CallbackType endCb = _endCb;
		_endCb = null;
		if (endCb != null)
		{
			endCb();
		}
		StartQueued();
	}
	#endregion EXECUTE
}
