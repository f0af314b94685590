/*
 * Carries the child gacha screen the scene opens first, with optional data for that screen; the
 * child id can be set only through the constructor.
 */
using UnityEngine;


public class GachaSceneUiData : IUiData
{
    #region Public Variables

    public IUiData _childUiData;

    #endregion Public Variables

    #region Constructor

    public GachaSceneUiData(UiId initChildUiId, IUiData childUiData = null)
    {
        _initChildUiId = initChildUiId;
        _childUiData = childUiData;
    }

    #endregion Constructor

    #region Getter And Setter

    public UiId _initChildUiId { get; private set;}

    #endregion Getter And Setter
}
