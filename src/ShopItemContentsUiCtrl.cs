using UnityEngine;

/// <summary>
/// One row of the item shop; the package and sale rows derive from it.
/// </summary>
public class ShopItemContentsUiCtrl : UiCtrl {
}
