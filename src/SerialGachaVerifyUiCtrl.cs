/*
 * Shows up to ten mini cards. SfxStart chains Delay coroutines that load one effect per card, 0.2
 * s apart. After the last effect it waits 1.5 s, then holding the primary mouse button deactivates
 * the view, which unloads all effect slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SerialGachaVerifyUiCtrl : UiCtrl
{
    public KaizinCardFullMiniUiCtrl[] _cardCopy = null;
    public UITexture _bgTexture = null;
    /// <summary>
    /// Holds ten effect slots; Deactivate unloads all ten.
    /// </summary>
    private SfxContainer[] gachaCard = new SfxContainer[10];



    private int _sfxCount = 0;
    private int _sfxMaxCount = 0;

    private bool _isTouch = false;

    public override void Activate()
    {
        base.Activate();
       _isTouch = false;

    }

    public override void Deactivate()
    {
        base.Deactivate();

        for (int i = 0; i < 10; i++)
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
    }

    public void UpdateUi(List<KaizinCardDataCv> kaizinCardDataCv)
    {

        // The list count sets both how many cards are filled and how many effects Delay plays.
        _sfxMaxCount = kaizinCardDataCv.Count;

        for (int i = 0; i < _sfxMaxCount; i++)
        {
            _cardCopy[i].ActivateAndUpdateUi(kaizinCardDataCv[i]);
        }

    }

    public void UpdateAndActivate(List<KaizinCardDataCv> kaizinCardDataCv)
    {
        Activate();
        UpdateUi(kaizinCardDataCv);
   
    }

    public void SfxStart()
    {
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        // Example with 3 cards: effects load at _sfxCount 0, 1 and 2; at 3 the test 3 > 2 holds,
        // so the count resets and touch is enabled after 1.5 s.
        if (_sfxCount > _sfxMaxCount - 1)
        {
            _sfxCount = 0;
            StopCoroutine("Delay");

            yield return new WaitForSeconds(1.5f);
            _isTouch = true;
        }
        else
        {
            gachaCard[_sfxCount] = SfxManager.instance.LoadSfxBySfxId("PlotConsecutivelyGachaCard");
            gachaCard[_sfxCount].SetPosition(_cardCopy[_sfxCount].transform.position.x, _cardCopy[_sfxCount].transform.position.y);

            gachaCard[_sfxCount].SetGameObjectSlot("card", _cardCopy[_sfxCount].gameObject);

            yield return new WaitForSeconds(0.2f);
            _sfxCount++;
            // Each step starts a fresh coroutine for the next card instead of looping.
            StartCoroutine(Delay());
        }
    }
}
