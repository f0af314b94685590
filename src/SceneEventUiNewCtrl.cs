using UnityEngine;

/// <summary>
/// The scene events' layer (story and tutorial over the screens). It registers itself for the
/// client logic on waking and stays hidden while no scene event runs; none runs yet.
/// </summary>
public class SceneEventUiNewCtrl : UiCtrl
{
	// The pointer that a scene event puts over the button to press
	public GameObject _indicatorGo = null;

	private bool _isDoingSceneEvent = false;
	private bool _isLastButtonIndicatorTriggered = false;
	private Transform _indicateTarget = null;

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

	public bool IsDoingSceneEvent()
	{
		return _isDoingSceneEvent;
	}

	/// <summary>
	/// The story that opens a new game. The scene events are not in this part of the program, so
	/// there is none to play and endCb runs at once.
	/// </summary>
	public void StartIntroSceneEvent(CallbackType endCb)
	{
		if (endCb != null)
		{
			endCb();
		}
	}

	// The tutorial is a scene event; none runs in this part of the program.
	public bool IsDoingTutorial()
	{
		return _isDoingSceneEvent;
	}

	/// <summary>
	/// The scene event of a mission's first play. The scene events are not in this part of the program, so
	/// none starts.
	/// </summary>
	public void StartSceneEventActionData(int missionId)
	{
	}

	// isIncludingQueued: also a scene event that waits to start; none does
	public bool IsDoingSceneEvent(bool isIncludingQueued)
	{
		return _isDoingSceneEvent;
	}

	/// <summary>
	/// The home screen has come up (after its move): the scene event that waits for it would start.
	/// The scene events are not in this part of the program, so none does.
	/// </summary>
	public void NotifyHomeUiActivate_Post()
	{
	}

	// A screen has come up that a scene event may wait for; none does
	public void HandleActivateUiEvent(UiId uiId)
	{
	}

	// The tutorial of the first DNA strike (against Akuratsu) is a scene event; none runs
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
}
