/*
 * One slot button for a DNA code piece on the home screen. Init takes its slot index from
 * HomeUiKaizinDnaCodeBtInitData, and ActivateAndUpdateUi stores the piece data and redraws the
 * icon and count. A click asks for strike targets for the stored piece and, on the response, moves
 * to the DNA PvP page with the result.
 */
using UnityEngine;
using Entity;

/// <summary>
/// HomeUiKaizinDnaCodeBtCtrl.
/// </summary>
public class HomeUiKaizinDnaCodeBtCtrl : UiCtrl
{
    //==================================
    // public field unity inspector
    //==================================
    public UITexture _kaizinDnaCodeIconTx;
    public SfxDigitBoard _CountSdb;

    private DnaCodeCvData _dnaCodeCvData = null;
    private int _index = -1;

    //==================================
    // UiCtrl 함수 재정의
    //==================================
    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        // initData must be a HomeUiKaizinDnaCodeBtInitData; any other type makes info null and the
        // next line throw.
        var info = initData as HomeUiKaizinDnaCodeBtInitData;
        _index = info._index;
    }

    //==================================
    // public method
    //==================================
    public void ActivateAndUpdateUi(DnaCodeCvData dnaCodeCvData)
    {
        _dnaCodeCvData = dnaCodeCvData;
        Activate();
        UpdateUi();
    }

    public void UpdateUi()
    {
        // The icon and count show only when data is present and its count is above zero; null data
        // or a count of 0 hides both.
        if (_dnaCodeCvData != null)
        {
            if (_dnaCodeCvData._dnaCodeCount > 0)
            {
                DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(_dnaCodeCvData._dnaCodeDbId);

                SetActiveIconAndCount(true);

                SpriteLoader.LoadSprite(
                    _kaizinDnaCodeIconTx,
                    dnaCodeDbData.iconPath,
                    null);

                _CountSdb.SetNumber(_dnaCodeCvData._dnaCodeCount);
            }
            else
            {
                SetActiveIconAndCount(false);
            }
        }
        else
        {
            SetActiveIconAndCount(false);
        }
    }

    public void SetActiveIconAndCount(bool isActive)
    {
        NGUITools.SetActive(_kaizinDnaCodeIconTx.gameObject, isActive);
        NGUITools.SetActive(_CountSdb.gameObject, isActive);
    }

    public long GetKaizinDnaCodeId()
    {
        // Returns -1 when no piece is stored, otherwise the piece's table id widened to long.
        int kaizinDnaCodeId = -1;
        if (_dnaCodeCvData != null)
        {
            kaizinDnaCodeId = _dnaCodeCvData._dnaCodeDbId;
        }

        return kaizinDnaCodeId;
    }

    public int GetIndex()
    {
        return _index;
    }

    private void OnClick()
    {
        if (_dnaCodeCvData == null) { return; }

        // The callback reads _dnaCodeCvData when the response arrives. It builds StrikeUiData from
        // the response's set and target list plus that piece's table id.
        ClCvEventMgr.SendReqStrikeTargetEvent(
            new ClCvEventMgr.ReqStrikeTargetEventArgs(_dnaCodeCvData),
            new EventHandlerWithArgs(eventArgs =>
                {
                    var arg = eventArgs as ClCvEventMgr.ResStrikeTargetEventArgs;

                    StrikeUiData data = new StrikeUiData(
                        arg._dnaSetCvData,
                        _dnaCodeCvData._dnaCodeDbId,
                        arg._strikeTargetDataCvList,
                        BattleResultType.InvalidResultType,
                        null);

                    CvEventMgr.SendMoveUiEvent(
                        this,
                       new CvEventMgr.MoveUiEventArgs(
                           UiId.Pvp_DnaPvpPageUi, 
                           data, 
                           null));
                }));


        // The sound plays right after the request is sent, not when the response comes back.
        ClientViewConst._soundMgrCtrl.PlayEffectSound("dna_select");
    }

}

public class HomeUiKaizinDnaCodeBtInitData : IUiInitData
{
    public int _index;

    public HomeUiKaizinDnaCodeBtInitData(int index)
    {
        _index = index;
    }
}
