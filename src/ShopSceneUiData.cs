/*
 * Carries the shop tab to open first and optional data handed once to that tab.
 */
using UnityEngine;
using Entity;

public class ShopSceneUiData : IUiData {
#region Public변수
	public UiId _initChildUiId {
		get;
		private set;
	}
	public IUiData _childUiData;
#endregion
	
	public ShopSceneUiData( UiId initChildUiId, IUiData childUiData = null ) {
		_initChildUiId = initChildUiId;
		_childUiData = childUiData;
	}
}
