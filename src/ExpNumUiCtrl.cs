/*
 * Shows a single digit with the "heal" font sprites. The value 0 to 9 picks the sprite name, and
 * any other value leaves the sprite name empty.
 */
using UnityEngine;

public class ExpNumUiCtrl : UiCtrl
{
    public UISprite _expNumSp;


    public ExpNumUiCtrl()
    {
    }

    public void ActivateAndUpdateUi(int num)
    {
        Activate();

        UpdateUi(num);
    }

    public void UpdateUi(int num)
    {
        // Stays empty for any number outside 0 to 9, such as the -1 that char.GetNumericValue
        // gives for a non-digit.
        string spriteName = string.Empty;

        switch (num)
        {
            case 0: spriteName = "img_font_heal_0"; break;
            case 1: spriteName = "img_font_heal_1"; break;
            case 2: spriteName = "img_font_heal_2"; break;
            case 3: spriteName = "img_font_heal_3"; break;
            case 4: spriteName = "img_font_heal_4"; break;
            case 5: spriteName = "img_font_heal_5"; break;
            case 6: spriteName = "img_font_heal_6"; break;
            case 7: spriteName = "img_font_heal_7"; break;
            case 8: spriteName = "img_font_heal_8"; break;
            case 9: spriteName = "img_font_heal_9"; break;
        }

        _expNumSp.spriteName = spriteName;
    }
}
