/*
 * Carries the card data shown by the card grade pop-up.
 */
using UnityEngine;

public class CardGradeUiData : PopUpUiData
{
    public CardDataCv _cardDataCv;

    public CardGradeUiData(UiId uiId, CardDataCv cardDataCv) : base(uiId)
    {
        _cardDataCv = cardDataCv;
    }
}
