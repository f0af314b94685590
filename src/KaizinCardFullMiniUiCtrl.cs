/*
 * Fills a small card thumbnail from the card's database row. It sets the rarity sprite, shows the
 * portrait and type icon when type data exists, and sets a rarity border when a border sprite is
 * assigned. The card passed in is kept in _kaizinCardDataCv, which only this class sets.
 */
using UnityEngine;

public class KaizinCardFullMiniUiCtrl : UiCtrl
{
	public UITexture _portraitTx;
	public UISprite _kaizinTypeSp;
	public UISprite _raritySp;
	public UISprite _borderSp;
	
	public KaizinCardDataCv _kaizinCardDataCv
	{
		get; private set;
	}
	
	public override void Activate()
	{
		base.Activate();
	}
	
	public void ActivateAndUpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		Activate();
		UpdateUi(kaizinCardDataCv);
	}
	
	public void UpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		_kaizinCardDataCv = kaizinCardDataCv;
		
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
				GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		// The rarity sprite is set even when the type lookup below fails.
		_raritySp.spriteName = RarityDbMgr.GetSpName(kaizinDbData.rarityType);
		
		KaizinTypeDataDb kaizinTypeDataDb = KaizinTypeDbMgr.Instance.
				GetKaizinTypeDataDb(kaizinDbData.kaizinType);
		
		// The portrait and type icon show together or hide together, depending on the type lookup.
		if (kaizinTypeDataDb != null)
		{
			NGUITools.SetActive(_portraitTx.gameObject, true);
			SpriteLoader.LoadSprite(_portraitTx, kaizinDbData.portraitPath);
			
			NGUITools.SetActive(_kaizinTypeSp.gameObject, true);
			_kaizinTypeSp.spriteName = kaizinTypeDataDb.iconSpName;
		}
		else
		{
			NGUITools.SetActive(_portraitTx.gameObject, false);
			NGUITools.SetActive(_kaizinTypeSp.gameObject, false);
		}
		
		{
			// The border is optional; views without _borderSp skip its rarity lookup.
			if (_borderSp != null)
			{
				int rarityType = kaizinDbData.rarityType;
				
				RarityDbData rarityDbData = RarityDbMgr.Instance.
					GetRarityDbData(rarityType);
				
				_borderSp.spriteName = rarityDbData.kaizinThumbBorderSpName;
			}
		}
	}
}
