/*
 * Shows an acquired coin amount on a digit board and moves the title left of the board by 28 units
 * per character.
 */
using UnityEngine;

public class CoinUiCtrl : UiCtrl {

    public GameObject _AcquiredCoinTitleUi;

    public SfxDigitBoard _AcquiredCoinBoard;

    public void UpdateUi( long coin ) {
        _AcquiredCoinBoard.SetNumberWindingSmart( coin, 0.1f, 3f );

        int coinLength = coin.ToString().Length;
        // For example, 12345 has 5 characters, so the title's x is the board's x minus 140.
        float x = _AcquiredCoinBoard.gameObject.transform.localPosition.x - coinLength * 28;

        Vector3 vec = _AcquiredCoinTitleUi.transform.localPosition;
        vec.x = x;
        _AcquiredCoinTitleUi.transform.localPosition = vec;
    }
}
