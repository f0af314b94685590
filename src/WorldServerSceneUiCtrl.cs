/*
 * Hosts the world server child screens. Each move into the scene opens the child screen named in
 * WorldServerSceneUiData, together with its data. Deactivating the scene deactivates every
 * registered child first and then the scene itself.
 */
using UnityEngine;

public class WorldServerSceneUiCtrl : SceneUiCtrl
{

    #region ITEM

    private WorldServerSceneUiData _uiData;

    #endregion ITEM

    #region ACTIVATE

    private void Awake()
    {
        AwakeUi(UiId.WorldServerSceneUi);
    }

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
    }

    protected override void InitEventHandler()
    {
        base.InitEventHandler();
    }

    public override void Uninit()
    {
        base.Uninit();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);
        // When there is no UI data, the child id stays InvalidId and MoveUi receives that id with
        // null data.
        UiId childUiId = UiId.InvalidId;
        IUiData childUiData = null;

        if (uiData != null)
        {
            // The cast assumes the scene was given a WorldServerSceneUiData, because its fields
            // are read right after.
            _uiData = uiData as WorldServerSceneUiData;
            childUiData = _uiData._childUiData;
            childUiId = _uiData._initChildUiId;
        }
        else
        {
            childUiData = null;
        }

        MoveUi(childUiId, childUiData);
    }

    public override void Deactivate()
    {
        foreach (var uiCtrl in _uiCtrlDic.Values)
        {
            uiCtrl.Deactivate();
        }

        base.Deactivate();
    }
    #endregion ACTIVATE
    protected override void HandleEscapeKeyEvent()
    {
        base.HandleEscapeKeyEvent();
    }
}

public class WorldServerSceneUiData : IUiData
{
    /// <summary>
    /// Defaults to WorldServer_TransferUi, so new WorldServerSceneUiData() opens the transfer
    /// screen with null child data.
    /// </summary>
    public UiId _initChildUiId { get; private set; }
    public IUiData _childUiData;

    public WorldServerSceneUiData(
        UiId initChildUiId = UiId.WorldServer_TransferUi,
        IUiData childUiData = null)
    {
        _initChildUiId = initChildUiId;
        _childUiData = childUiData;
    }
}
