/*
 * Holds colours set in the inspector for mission, stage, area, slider, card and button states, and
 * publishes itself as the shared colour source for the client view.
 */
using UnityEngine;
using JsonFx.Json;


public class ClientViewColorSettingCtrl : MonoBehaviour
{
    public RootUiCtrl _rootUiCtrl;

    [SerializeField]
    public Color _dnaSetPortraitColor;
    [SerializeField]
    public Color _dnaCodeIconColor;
    [SerializeField]
    public Color _missionClearedIconColor;      // ミッション名横にあるアイコンの色
    [SerializeField]
    public Color _missionClearedBgColor;        // ミッションクリア時のミッションのボタンの色
    [SerializeField]
    public Color _missionClearedDescBgColor;    // ミッションクリア時のミッションの説明文テキストの後ろの画像の色
    [SerializeField]
    public Color _missionClearedFontColor;      // ミッションクリア時の白字の色
    [SerializeField]
    public Color _stageClearedIconColor;
    [SerializeField]
    public Color _areaClearedIconColor;
    [SerializeField]
    public Color _normalModeSliderColor;
    [SerializeField]
    public Color _feverModeSliderColor;
    [SerializeField]
    public Color _finalModeSliderColor;
    [SerializeField]
    public Color _notEnoughEvolveMaterialColor;
    [SerializeField]
    public Color _misionLockedCardIconColor;
    [SerializeField]
    public Color _disableButtonColor;
    [SerializeField]
    public Color _PeriodBuffTextColor;

    private void Awake()
    {
        // Each instance overwrites this static reference when it wakes, so with several instances
        // the last one to run Awake supplies the colours other code reads.
        ClientViewConst._colorSetting = this;
    }
}
