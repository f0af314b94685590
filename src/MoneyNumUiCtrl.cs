/*
 * Shows a single money digit with the "damage" font sprites, as driven by CaledMoneyUiCtrl. Values
 * 0 to 9 pick a sprite, and anything else leaves the sprite name empty.
 */
using UnityEngine;

public class MoneyNumUiCtrl : UiCtrl
{
    public UISprite _moneyNumSp;


    public MoneyNumUiCtrl()
    {
    }

    public void ActivateAndUpdateUi(int num)
    {
        Activate();

        UpdateUi(num);
    }

    public void UpdateUi(int num)
    {
        // Stays empty when num is outside 0 to 9, as with the -1 that char.GetNumericValue returns
        // for a '-' sign.
        string spriteName = string.Empty;

        switch (num)
        {
            case 0: spriteName = "img_font_damage_0"; break;
            case 1: spriteName = "img_font_damage_1"; break;
            case 2: spriteName = "img_font_damage_2"; break;
            case 3: spriteName = "img_font_damage_3"; break;
            case 4: spriteName = "img_font_damage_4"; break;
            case 5: spriteName = "img_font_damage_5"; break;
            case 6: spriteName = "img_font_damage_6"; break;
            case 7: spriteName = "img_font_damage_7"; break;
            case 8: spriteName = "img_font_damage_8"; break;
            case 9: spriteName = "img_font_damage_9"; break;
        }

        _moneyNumSp.spriteName = spriteName;
    }
}
