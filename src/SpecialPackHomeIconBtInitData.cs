/*
 * Holds the values used to set up a special-pack icon button on the home screen: the home UI
 * controller, the index of the package product entry, and an optional icon texture path.
 */
using UnityEngine;

public class SpecialPackHomeIconBtInitData : IUiInitData {
  public HomeUiCtrl _homeUiCtrl;
  public string _iconTxPath;
  public int _eCPackageProductInfoIndex = -1;

  public SpecialPackHomeIconBtInitData( HomeUiCtrl homeUiCtrl, int eCPackageProductInfoIndex, string iconTxPath = null ) {
    _homeUiCtrl = homeUiCtrl;
    _eCPackageProductInfoIndex = eCPackageProductInfoIndex;
    _iconTxPath = iconTxPath;
  }
} // class SpecialPackHomeIconBtInitData
