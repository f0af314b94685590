/*
 * Popup data that carries the package product shown by the special-pack detail popup.
 */
using Entity;

public class SpecialPackInfoPopUpUiData : PopUpUiData {
  public ECPackageProduct _eCPackageProduct;

  public SpecialPackInfoPopUpUiData( ECPackageProduct eCPackageProduct ) : base( UiId.PopUpUi_SpecialPackInfoPopUpUi, false ) {
    _eCPackageProduct = eCPackageProduct;
  }
}
