/*
 * Carries the kaizin card data for the reward pop-up. It can also ask the base pop-up to close
 * after a delay.
 */
using UnityEngine;

public class KaizinCardRewardUiData : PopUpUiData
{    
    public CardDataCv _kaizinCardDataCv;

    public KaizinCardRewardUiData(UiId uiId, CardDataCv kaizinCardDataCv, bool isCloseAfterDelayTime = false)
        : base(uiId, isCloseAfterDelayTime)
    {
        _kaizinCardDataCv = kaizinCardDataCv;
    }
}
