/*
 * Shop item row variant that adds no members to ShopItemContentsUiCtrl.
 */
using UnityEngine;
using Entity;

public class PackageItemContentsUiCtrl : ShopItemContentsUiCtrl {
#region Public변수
#endregion
	
#region Private변수
#endregion	
	
}
