using UnityEngine;

/// <summary>
/// The login scene: holds the login screens and moves between them. It opens on the login screen;
/// the live-account login, its help and the dev- and live-account creation take its place.
/// </summary>
public class LogInSceneUiCtrl : SceneUiCtrl
{
	// Opens the live-account help; shown with the live-account login
	public GameObject _helpLiveAccountBt;

	private void Awake()
	{
		AwakeUi(UiId.LogInSceneUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}

	/// <summary>
	/// The screens go with the scene, so each lets go of its handlers too.
	/// </summary>
	public override void Uninit()
	{
		foreach (UiCtrl uiCtrl in _uiCtrlDic.Values)
		{
			if (uiCtrl != null)
			{
				uiCtrl.Uninit();
			}
		}
		base.Uninit();
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		MoveUi(UiId.LogInUi);
	}

	public override void MoveUi(UiId uiId, IUiData uiData = null)
	{
		NGUITools.SetActive(_helpLiveAccountBt, uiId == UiId.LoginLiveAccountUi);
		base.MoveUi(uiId, uiData);
	}

	public void HandleClickCreateDevAccountBt()
	{
		MoveUi(UiId.CreateDevAccountUi);
	}

	public void HandleClickCreateLiveAccountBt()
	{
		MoveUi(UiId.CreateLiveAccountUi);
	}

	public void HandleClickLoginLiveAccountUiBt()
	{
		MoveUi(UiId.LoginLiveAccountUi);
	}

	// Back to the login screen, from any of the others
	public void HandleClickCancelCreateAccountBt()
	{
		MoveUi(UiId.LogInUi);
	}

	private void HandleClickHelpLiveAccountBt()
	{
		MoveUi(UiId.HelpLiveAccountUi);
	}
}
