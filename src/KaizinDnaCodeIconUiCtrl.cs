/*
 * Effect control that shows one DNA code icon at a given world position and loads the
 * "insert_kaizin_dna_code" effect for it.
 */
using UnityEngine;

/// <summary>
/// KaizinDnaCodeIconUiCtrl.
/// </summary>
public class KaizinDnaCodeIconUiCtrl : SfxUiCtrl
{
    // public field unity inspector
    public UITexture _kaizinDnaCodeIconTx;

    public void UpdateAndActivate(string path, Vector3 position, int index, CallbackType cb)
    {
        Activate();
        // A null callback keeps whatever _cb already held.
        if (cb != null)
        {
            _cb = cb;
        }

        SpriteLoader.LoadSprite(
            _kaizinDnaCodeIconTx,
            path,
            null);

        this._kaizinDnaCodeIconTx.transform.position = position;

        SfxContainer sfxCon = SfxManager.instance.LoadSfxBySfxId(
                                                        "insert_kaizin_dna_code",
                                                        SfxEventCb);
        // The icon's GameObject goes into the effect container's slot "1" after the icon has
        // already been moved to the given position.
        sfxCon.SetGameObjectSlot("1", this._kaizinDnaCodeIconTx.gameObject);
    }
}
