/*
 * Reveals gacha cards one by one. UpdateData stores the list and resets the index to 0. Each
 * UpdateUi shows the current card and advances the index. From the second card on, it hides the
 * _bind click area, plays rarity-based effects and sounds, and re-shows _bind after a delay unless
 * the card is the last. HandleClickCardBind advances while _bind is visible; once every card is
 * shown, it clicks _serialGachaSfxUi and resets the index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SerialGachaKaizinCardUiCtrl : UiCtrl
{
    public PrefabSlot _kaizinCardFullUiPs = null;
    public UITexture _bind = null;
    public GameObject _serialGachaSfxUi = null;

    private KaizinCardFullUiCtrl _kaizinCardFullUiCtrl = null;

    private List<KaizinCardDataCv> _kaizinCardDataList = null;
    /// <summary>
    /// Stays -1 until UpdateData sets it to 0.
    /// </summary>
    private int _kaizinCardindex = -1;
    private SfxContainer _kaizinRarity = null;

    private KaizinType _kaizinType;

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        _kaizinCardFullUiCtrl = _kaizinCardFullUiPs._go.GetComponent<KaizinCardFullUiCtrl>();

    }

    public override void Activate()
    {
        base.Activate();
    }

    public override void Deactivate()
    {
        base.Deactivate();
        // Resets the bind collider to a fixed size whenever the UI is deactivated.
        _bind.GetComponent<BoxCollider>().size = new Vector3(455f, 830f, 1f);

    }

    public void UpdateData(List<KaizinCardDataCv> kaiznCardDataCvList, KaizinType kaizinType)
    {
        _kaizinCardindex = 0;
        _kaizinCardDataList = kaiznCardDataCvList;
        _kaizinType = kaizinType;

    }

    public void UpdateUi()
    {

        // Does nothing once the index has reached the list count.
        if (_kaizinCardindex < _kaizinCardDataList.Count)
        {
            KaizinCardDbData kaizinCardData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_kaizinCardDataList[_kaizinCardindex]._id);
            RarityType rare = KaizinCardDbMgr.GetKaizinCardRarity(kaizinCardData.rarityType);
            _kaizinCardFullUiCtrl.ActivateAndUpdateUi(_kaizinCardDataList[_kaizinCardindex]);

            // The first card (index 0) is shown without hiding _bind or playing effects.
            if (_kaizinCardindex > 0)
            {
                _bind.gameObject.SetActive(false);

                if (rare == RarityType.Rare)
                {
                    _kaizinRarity = SfxManager.instance.LoadSfxBySfxId("MoneyConsecutivelyGachaCard");

                    _kaizinRarity.SetGameObjectSlot("card", _kaizinCardFullUiCtrl.gameObject);

                    ClientViewConst._soundMgrCtrl.OneShotPlay("gahca_rare");

                }
                else if (rare == RarityType.RarePlus || rare == RarityType.SuperRare || rare == RarityType.SuperRarePlus)
                {
                    SfxContainer sfx = SfxManager.instance.LoadSfxBySfxId("MoneyConsecutivelyGachaCardJin");

                    sfx.SetGameObjectSlot("card01", _kaizinCardFullUiCtrl.gameObject);
                    sfx.SetGameObjectSlot("card02", _kaizinCardFullUiCtrl.gameObject);
                    SfxProxy[] pr = sfx.GetComponentsInChildren<SfxProxy>();
                    // The effect's second proxy target gets the current card's data.
                    KaizinCardFullUiCtrl card2cs = pr[1].GetTarget().GetComponent<KaizinCardFullUiCtrl>();
                    card2cs.UpdateMulCardInfoUi(_kaizinCardFullUiCtrl.GetKaizinCardDataCv());

                    AideDbData gachaDb = AideDbMgr.Instance.GetAideDataDb(_kaizinType);

                    ClientViewConst._soundMgrCtrl.PlaySystemVoice(gachaDb.gachaSuperRare[0].soundDbId);
                    ClientViewConst._soundMgrCtrl.OneShotPlay("gahca_superrare");
                    ClientViewFunc.Vibrate();
                }
                else if (rare == RarityType.Normal || rare == RarityType.NormalPlus)
                {

                    ClientViewConst._soundMgrCtrl.OneShotPlay("gahca_normal");
                }

                // Example with 10 cards: index 9 is the last, so no delay starts and _bind stays
                // hidden. The next click finds index 10 equal to the count and takes the finishing
                // branch.
                if (_kaizinCardindex != _kaizinCardDataList.Count - 1)
                {
                    // Normal cards re-enable _bind after 0.5 s; every other rarity waits 4 s.
                    if (rare == RarityType.Normal || rare == RarityType.NormalPlus)
                    {
                        StartCoroutine(Delay(0.5f));
                    }
                    else
                    {
                        StartCoroutine(Delay(4.0f));
                    }
                }

            }

            _kaizinCardindex++;


        }


    }

    public void UpdateAndActivate(KaizinCardDataCv kaizinCardDataCv)
    {
        Activate();
        _kaizinCardFullUiCtrl.ActivateAndUpdateUi(kaizinCardDataCv);
    }

    public void HandleClickCardBind()
    {
        // Runs once every card has been shown, that is, when the index equals the count.
        if (_kaizinCardindex == _kaizinCardDataList.Count)
        {
            Debug.Log("Bind Click _serialGachaSfxUi");
            _serialGachaSfxUi.GetComponent<SfxUiCtrl>().OnClick();
            _kaizinCardindex = 0;
        }
        else
        {
            if (_bind.gameObject.activeSelf == true)
            {
                Debug.Log("Bind Click");
                UpdateUi();
            }
        }
    }



    IEnumerator Delay(float time)
    {
        yield return new WaitForSeconds(time);
        _bind.gameObject.SetActive(true);

    }
}
