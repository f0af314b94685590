using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of every screen and pop-up. A UI instantiates its children from their prefabs
/// (Resources/UI/&lt;name&gt;) and keeps them by UiId; it is initialised, activated and updated after
/// a move, and ticks every frame while it is active. The root hands the back key to the topmost
/// open pop-up, or else to the screen shown.
/// </summary>
public class UiCtrl : MonoBehaviour
{
	private const string UI_PATH = "UI/";
	private const string POPUP_UI_ID_HEAD = "PopUpUi_";

	protected Dictionary<UiId, UiCtrl> _uiCtrlDic = new Dictionary<UiId, UiCtrl>();
	protected UiId _uiId = UiId.InvalidId;

	[System.NonSerialized]
	public UiId _curChildUiId = UiId.InvalidId;
	[System.NonSerialized]
	public UiId _oldChildUiId = UiId.InvalidId;
	[System.NonSerialized]
	public UiCtrl _parentUiCtrl = null;

	private bool _isLoaded = false;

	// Which UI was activated last: the topmost open pop-up gets the back key
	private static int _lastActivateOrder = 0;
	private int _activateOrder = 0;

	/// <summary>
	/// Called from each UI's Awake with its own id.
	/// </summary>
	public void AwakeUi(UiId uiId)
	{
		_uiId = uiId;
	}

	void Start()
	{
		// A UI that runs alone (a scene test) initialises itself
		if (RbDebug._isSceneTest)
		{
			InitForTest();
		}
	}

	void Update()
	{
		UpdateUiPerTick();

		if (this == GetRootUiCtrl() && Input.GetKeyDown(KeyCode.Escape))
		{
			UiCtrl escapeKeyUiCtrl = GetEscapeKeyUiCtrl();
			if (escapeKeyUiCtrl != null)
			{
				escapeKeyUiCtrl.HandleEscapeKeyEvent();
			}
		}
	}

	public virtual void Init(IUiInitData initData = null)
	{
		InitEventHandler();
		_isLoaded = true;
	}

	protected virtual void InitEventHandler()
	{
	}

	protected virtual void UninitEventHandler()
	{
	}

	public virtual void Uninit()
	{
		UninitEventHandler();
		_isLoaded = false;
	}

	public virtual void Activate()
	{
		_lastActivateOrder++;
		_activateOrder = _lastActivateOrder;
		gameObject.SetActive(true);
	}

	public virtual void Deactivate()
	{
		// A pop-up that closed destroys itself, and the dictionaries may still hold it
		if (this == null)
		{
			return;
		}
		gameObject.SetActive(false);
	}

	public virtual void Reset()
	{
	}

	public bool IsActive()
	{
		return gameObject.activeInHierarchy;
	}

	public bool IsLoaded()
	{
		return _isLoaded;
	}

	public UiId GetUiId()
	{
		return _uiId;
	}

	/// <summary>
	/// Brings the UI up once a move has reached it; the subclasses then show uiData.
	/// </summary>
	public virtual void ActivateAndUpdateAfterMove(IUiData uiData = null)
	{
		if (IsActive() == false)
		{
			Activate();
		}
	}

	protected virtual void UpdateUiPerTick()
	{
	}

	protected virtual void HandleEscapeKeyEvent()
	{
	}

	protected virtual void InitForTest()
	{
	}

	public virtual void DefaultButtonHandler(UiCtrl sender)
	{
	}

	public RootUiCtrl GetRootUiCtrl()
	{
		return ClCvCommonInterface._rootUiCtrl;
	}

	public SceneEventUiNewCtrl GetSceneEventUiCtrl()
	{
		return ClCvCommonInterface._sceneEvtUiCtrl;
	}

	public Dictionary<UiId, UiCtrl> GetUiCtrlDic()
	{
		return _uiCtrlDic;
	}

	/// <summary>
	/// Null when the child was never made or has been destroyed.
	/// </summary>
	public UiCtrl GetChildUiCtrl(UiId uiId)
	{
		UiCtrl uiCtrl = null;
		if (_uiCtrlDic.TryGetValue(uiId, out uiCtrl) && uiCtrl != null)
		{
			return uiCtrl;
		}
		return null;
	}

	/// <summary>
	/// A scene event's pointer that points into this UI is taken down, as the UI has changed.
	/// </summary>
	public void DisableIndicateTargetInChildren()
	{
		SceneEventUiNewCtrl sceneEventUiCtrl = GetSceneEventUiCtrl();
		if (sceneEventUiCtrl != null)
		{
			sceneEventUiCtrl.DisableIndicateTarget(transform);
		}
	}

	/// <summary>
	/// The child goes under parentGo, or under this UI when parentGo is null.
	/// </summary>
	public virtual GameObject SetParent(GameObject parentGo, GameObject childGo, bool applyTopmostAnchorScale)
	{
		if (parentGo == null)
		{
			parentGo = gameObject;
		}
		childGo.transform.parent = parentGo.transform;

		if (applyTopmostAnchorScale)
		{
			GetRootUiCtrl().ApplyTopmostAnchorScale(childGo.transform);
		}
		return parentGo;
	}

	/// <summary>
	/// Makes a new instance of the UI from its prefab and keeps it under its id; an entry that is
	/// there already (a pop-up that closed and destroyed itself, or one still open) is replaced.
	/// Prefabs come from Resources until the bundles are loaded.
	/// </summary>
	public void InstantiateUi(UiId uiId, GameObject parentGo = null, bool applyTopmostAnchorScale = false)
	{
		string path = UI_PATH + GetPrefabName(uiId);
		GameObject prefabGo = RbResources.Instance.Load(path, typeof(GameObject), !RbResources.Instance.bundleLoaded) as GameObject;
		if (prefabGo == null)
		{
			Debug.LogError("InstantiateUi: no prefab " + path + " for " + uiId);
			return;
		}

		GameObject uiGo = Instantiate(prefabGo) as GameObject;
		uiGo.name = prefabGo.name;
		SetParent(parentGo, uiGo, applyTopmostAnchorScale);
		uiGo.transform.localPosition = prefabGo.transform.localPosition;
		uiGo.transform.localScale = prefabGo.transform.localScale;

		UiCtrl uiCtrl = uiGo.GetComponent<UiCtrl>();
		if (uiCtrl == null)
		{
			Debug.LogError("InstantiateUi: prefab " + path + " has no UiCtrl");
			Destroy(uiGo);
			return;
		}
		uiCtrl._parentUiCtrl = this;
		_uiCtrlDic[uiId] = uiCtrl;
	}

	/// <summary>
	/// A pop-up's prefab is named after its id without "PopUpUi_", with "PopUpUi" added unless the
	/// name ends in "Ui" already (PopUpUi_Msg: MsgPopUpUi, PopUpUi_ConnectingUi: ConnectingUi).
	/// Every other UI's prefab is named after its id (TitleSceneUi).
	/// </summary>
	public static string GetPrefabName(UiId uiId)
	{
		string name = uiId.ToString();
		if (name.StartsWith(POPUP_UI_ID_HEAD))
		{
			name = name.Substring(POPUP_UI_ID_HEAD.Length);
			if (name.EndsWith("Ui") == false)
			{
				name += "PopUpUi";
			}
		}
		return name;
	}

	/// <summary>
	/// The topmost open pop-up (the one activated last), or else the screen shown: the current
	/// child of the root, and its current child while there is one.
	/// </summary>
	UiCtrl GetEscapeKeyUiCtrl()
	{
		UiCtrl popUpUiMgr = GetChildUiCtrl(UiId.PopUpUi);
		if (popUpUiMgr != null)
		{
			UiCtrl topPopUpUiCtrl = null;
			foreach (Transform childTransform in popUpUiMgr.transform)
			{
				UiCtrl popUpUiCtrl = childTransform.GetComponent<UiCtrl>();
				if (popUpUiCtrl == null || popUpUiCtrl.IsActive() == false)
				{
					continue;
				}
				if (topPopUpUiCtrl == null || popUpUiCtrl._activateOrder > topPopUpUiCtrl._activateOrder)
				{
					topPopUpUiCtrl = popUpUiCtrl;
				}
			}
			if (topPopUpUiCtrl != null)
			{
				return topPopUpUiCtrl;
			}
		}

		UiCtrl sceneUiCtrl = null;
		UiCtrl childUiCtrl = GetChildUiCtrl(_curChildUiId);
		while (childUiCtrl != null && childUiCtrl.IsActive())
		{
			sceneUiCtrl = childUiCtrl;
			childUiCtrl = childUiCtrl.GetChildUiCtrl(childUiCtrl._curChildUiId);
		}
		return sceneUiCtrl;
	}
}
