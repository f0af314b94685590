/*
 * Lays out the DNA code pieces of one set across a fixed array of slot buttons. Init gives each
 * button its array index. UpdateAndActivate copies the set's pieces and hides every slot through
 * Activate, then UpdateUi fills each slot whose table pieceNo matches and leaves the rest hidden.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;

/// <summary>
/// HomeUiKaizinDnaCodeListUiCtrl.
/// </summary>
public class HomeUiKaizinDnaCodeListUiCtrl : UiCtrl
{
    //==================================
    // public field
    //==================================
    public GameObject[] _KaizinDnaCodeUiList;

    //==================================
    // public method (UiCtrl override)
    //==================================

    List<DnaCodeCvData> _dnaCodeCvDataList = new List<DnaCodeCvData>();

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        for (int i = 0; i < _KaizinDnaCodeUiList.Length; ++i)
        {
            HomeUiKaizinDnaCodeBtInitData kaizinCodeBtInitData = new HomeUiKaizinDnaCodeBtInitData(i);
            GameObject go = _KaizinDnaCodeUiList[i];
            go.GetComponent<HomeUiKaizinDnaCodeBtCtrl>().Init(
                kaizinCodeBtInitData);
        }
    }

    public override void Uninit()
    {
        for (int i = 0; i < _KaizinDnaCodeUiList.Length; ++i)
        {
            GameObject go = _KaizinDnaCodeUiList[i];
            go.GetComponent<HomeUiKaizinDnaCodeBtCtrl>().Uninit();
        }

        base.Uninit();
    }

    public void UpdateAndActivate(DnaSetCvData dnaSetCvData)
    {
        // The list is cleared first, so a null set leaves it empty and every slot ends hidden.
        _dnaCodeCvDataList.Clear();
        if (dnaSetCvData != null)
        {
            _dnaCodeCvDataList.AddRange(dnaSetCvData._dnaCodeCvDataArray);
        }
        Activate();
        UpdateUi();
    }

    /// <summary>
    /// Deactivating every button here means that slots the following UpdateUi does not fill stay
    /// hidden.
    /// </summary>
    public override void Activate()
    {
        base.Activate();
        for (int i = 0; i < _KaizinDnaCodeUiList.Length; ++i)
        {
            GameObject go = _KaizinDnaCodeUiList[i];
            go.GetComponent<HomeUiKaizinDnaCodeBtCtrl>().Deactivate();
        }
    }

    public void UpdateUi()
    {
        // First pass fills each slot with the piece whose table pieceNo matches it; other slots get
        // null and hide their icon.
        for(int i =0; i<_KaizinDnaCodeUiList.Length; ++i)
        {
            GameObject go = _KaizinDnaCodeUiList[i];
            DnaCodeCvData dnaCodeCvData = null;
            if(i < _dnaCodeCvDataList.Count)
            {
                // FirstOrDefault takes the first piece with that pieceNo. The i < Count check
                // skips this lookup for slots at or beyond the piece count, and those slots get
                // null.
                dnaCodeCvData = _dnaCodeCvDataList.FirstOrDefault(d => DnaCodeDbMgr.Instance.GetDnaCodeDbData(d._dnaCodeDbId).pieceNo == i);
            }

            go.GetComponent<HomeUiKaizinDnaCodeBtCtrl>().ActivateAndUpdateUi(dnaCodeCvData);
        }

        // The second pass puts each piece into the slot at its table pieceNo, so pieceNo must fall
        // within the slot array. For example, a piece with pieceNo 2 is shown by
        // _KaizinDnaCodeUiList[2] wherever it sits in the list.
        foreach(DnaCodeCvData dna in _dnaCodeCvDataList)
        {
            // get index from dnadb index.
            DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(dna._dnaCodeDbId);

            GameObject go = _KaizinDnaCodeUiList[dnaCodeDbData.pieceNo];
            go.GetComponent<HomeUiKaizinDnaCodeBtCtrl>().ActivateAndUpdateUi(dna);
        }
    }

    public override void Reset()
    {
        base.Reset();
    }

    public GameObject GetKaizinDnaCodeUi(int index)
    {
        GameObject go = _KaizinDnaCodeUiList[index];

        return go;
    }
}
