/*
 * Shows premium gacha mini cards and plays one effect per slot, 0.2 s apart, through chained Delay
 * coroutines. The chain runs over all eleven slots, whatever the list count, and enables touch as
 * soon as the last effect loads. After that, holding the primary mouse button or HandleCloseBtn
 * deactivates the view and unloads every effect slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SerialPremiumVerifyUiCtrl : UiCtrl
{
    public KaizinCardFullMiniUiCtrl[] _cardCopy = null;
    public UITexture _bgTexture = null;
    /// <summary>
    /// The length, eleven, sets both the effect chain and the unload loop.
    /// </summary>
    private SfxContainer[] gachaCard = new SfxContainer[11];


    private int _sfxCount = 0;

    private bool _isTouch = false;

    public override void Activate()
    {
        base.Activate();
        _isTouch = false;

    }

    public override void Deactivate()
    {
        base.Deactivate();
        for (int i = 0; i < gachaCard.Length; i++)
        {
            SfxManager.instance.UnloadSfx(gachaCard[i]);
        }


    }

    public void Update()
    {
        if (_isTouch == true)
        {
            if (Input.GetMouseButton(0))
            {
                Deactivate();
            }

        }
        else
        {
            
         }
    }

    public void UpdateUi(List<KaizinCardDataCv> kaizinCardDataCv)
    {
        
        for (int i = 0; i < kaizinCardDataCv.Count; i++)
        {
            _cardCopy[i].ActivateAndUpdateUi(kaizinCardDataCv[i]);
        }

    }

    /// <summary>
    /// Fills the cards before activating, in the reverse order to the standard gacha view.
    /// </summary>
    public void UpdateAndActivate(List<KaizinCardDataCv> kaizinCardDataCv)
    {
        
        UpdateUi(kaizinCardDataCv);
        Activate();

    }
    /// <summary>
    /// Stops any running effect chain and resets the counter before deactivating.
    /// </summary>
    public void HandleCloseBtn()
    {
        StopAllCoroutines();
        _sfxCount = 0;
        Deactivate();

    }

    public void SfxStart()
    {
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        // Example: _sfxCount 0 to 10 each load an effect; at 11 the test 11 > 10 holds, so the
        // count resets and touch is enabled with no wait.
        if (_sfxCount > gachaCard.Length - 1)
        {
            _sfxCount = 0;
            StopCoroutine("Delay");
            _isTouch = true;
        }
        else
        {
            gachaCard[_sfxCount]= SfxManager.instance.LoadSfxBySfxId("PlotConsecutivelyGachaCard");
            gachaCard[_sfxCount].SetPosition(_cardCopy[_sfxCount].transform.position.x, _cardCopy[_sfxCount].transform.position.y);

            gachaCard[_sfxCount].SetGameObjectSlot("card", _cardCopy[_sfxCount].gameObject);

            yield return new WaitForSeconds(0.2f);
            _sfxCount++;
            StartCoroutine(Delay());

        }
    }

}
