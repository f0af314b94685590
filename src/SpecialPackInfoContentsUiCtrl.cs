/*
 * Shows one reward row of a special pack as an icon and a caption. The row looks up the reward's
 * display name and icon path in the database managers that match the reward type, then loads the
 * icon and formats the caption. The popup controller creates each row, calls Init, and then calls
 * ActivateAndUpdateUi with one reward.
 */
using UnityEngine;

public class SpecialPackInfoContentsUiCtrl : UiCtrl {
  public UITexture _IconTx;
  public UILabel _NameLb;

  public override void Init( IUiInitData initData = null ) {
    base.Init( initData );
  }

  /// <summary>
  /// Activates the row before filling it, so a pooled row that was hidden becomes visible again
  /// before its contents are replaced.
  /// </summary>
  public void ActivateAndUpdateUi( Entity.RewardQuantity reward ) {
    Activate();
    UpdateUi( reward );
  }

  #region UpdateUi
  /// <summary>
  /// Resolves a name caption id and an icon path from the reward's type and id, then writes both to
  /// the widgets. If no branch matches the type, the name and path stay empty strings, and both are
  /// still passed to SpriteLoader and the caption format.
  /// </summary>
  public void UpdateUi( Entity.RewardQuantity rewardQuantity ) {
  	string rewardItemName = string.Empty;
  	string resDbPath = string.Empty;

  	// For UPPow, Item, BattleEnergy, Exp and ECPoint, the row uses the reward type's own entry, so
  	// the reward id plays no part. For AgitFrame, CostumeCard and PokerItem, the row looks up the
  	// specific item by id.
  	if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.UPPow ) {
  		var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.UPPow );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		resDbPath = rewardTypeDbData.iconPath;
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.AgitFrame ) {
  		var agitDbData = AgitDbMgr.Instance.GetAgitDataDb( (int)rewardQuantity.id );
  		rewardItemName = CapDbMgr.GetCap( agitDbData.nameCapId );
  		resDbPath = agitDbData.iconPath;
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.CostumeCard ) {
  	  // A costume entry depends on both the costume id and the current player's leader id, so the
  	  // same reward id can show a different costume name and icon for different leaders.
  	  CostumeDbData costumeData = CostumeDbMgr.Instance.GetCostumeDbData( (int)rewardQuantity.id, ClCvCommonInterface.Instance._clCtrl._clientLogic._player._leaderId );
  		rewardItemName = CapDbMgr.GetCap( costumeData.nameCapId );
  		resDbPath = costumeData.iconPath;
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.PokerItem ) {
  	    // PokerItem rewards are split again by the item category that is derived from the id. A
  	    // category other than NormalItem, PartsCard or KaizinCard leaves the name and path empty.
  	    var type = (ItemCategoryType)ClientCommonFunc.GetItemCategoryType( rewardQuantity.id );

  	  if( type == ItemCategoryType.NormalItem ) {
  	  	NormalItemDbData normalItem = NormalItemDbMgr.Instance.GetNormalItemDbData( rewardQuantity.id );
  			rewardItemName =  CapDbMgr.GetCap( normalItem.nameCapId );
  			resDbPath = normalItem.iconPath;	
  	  } else if( type == ItemCategoryType.PartsCard ) {
		    var partsCard = PartsCardDbMgr.Instance.GetPartsCardDataDb( rewardQuantity.id );
		    rewardItemName = CapDbMgr.GetCap( partsCard.nameCapId );
			resDbPath = partsCard.iconPath;
  	  } else if( type == ItemCategoryType.KaizinCard ) {
        var kaizinCard = KaizinCardDbMgr.Instance.GetKaizinCardDbData( rewardQuantity.id );
		rewardItemName = CapDbMgr.GetCap( kaizinCard.nameCapId );
		// Kaizin cards show their portrait path where the other types use iconPath.
		resDbPath = kaizinCard.portraitPath;
  	  } //if - else
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.Item ) {
        var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.Item );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		resDbPath = rewardTypeDbData.iconPath;		
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.BattleEnergy ) {
        var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.BattleEnergy );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		resDbPath = rewardTypeDbData.iconPath;
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.Exp ) {
        var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.Exp );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		resDbPath = rewardTypeDbData.iconPath;		
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.ECPoint ) {
      var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.ECPoint );
		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
		resDbPath = rewardTypeDbData.iconPath;
  	}//if - else

    SpriteLoader.LoadSprite( _IconTx, resDbPath );
    // The caption is the "special_pack_reward_num" format filled with the name and the count. For
    // example, a name "Gem" and cnt 50 are passed as {"Gem", 50}.
    _NameLb.text = CapDbMgr.GetCap( "special_pack_reward_num", new object[]{ rewardItemName, rewardQuantity.cnt} )  	;
  }//UpdateUi()
  #endregion

  /// <summary>
  /// Uses the same type dispatch as UpdateUi, but loads the icon into _IconTx directly inside each
  /// branch and returns only the name. Calling it therefore changes the displayed icon as a side
  /// effect. An unmatched type returns an empty string and loads nothing.
  /// </summary>
  private string GetAcquiredItemName( Entity.RewardQuantity rewardQuantity ) {
  	string rewardItemName = string.Empty;

  	if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.UPPow ) {
  		var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.UPPow );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, rewardTypeDbData.iconPath );
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.AgitFrame ) {
  		var agitDbData = AgitDbMgr.Instance.GetAgitDataDb( (int)rewardQuantity.id );
  		rewardItemName = CapDbMgr.GetCap( agitDbData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, agitDbData.iconPath ); 
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.CostumeCard ) {
  	  CostumeDbData costumeData = CostumeDbMgr.Instance.GetCostumeDbData( (int)rewardQuantity.id, ClCvCommonInterface.Instance._clCtrl._clientLogic._player._leaderId );
  		rewardItemName = CapDbMgr.GetCap( costumeData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, costumeData.iconPath );
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.PokerItem ) {
  		var type = (ItemCategoryType)ClientCommonFunc.GetItemCategoryType( rewardQuantity.id );

  	  	if( type == ItemCategoryType.NormalItem ) {
  	  		NormalItemDbData normalItem = NormalItemDbMgr.Instance.GetNormalItemDbData( rewardQuantity.id );
  			rewardItemName =  CapDbMgr.GetCap( normalItem.nameCapId );
  			SpriteLoader.LoadSprite( _IconTx, normalItem.iconPath );	
  	  } else if( type == ItemCategoryType.PartsCard ) {
		    var partsCard = PartsCardDbMgr.Instance.GetPartsCardDataDb( rewardQuantity.id );
		    rewardItemName = CapDbMgr.GetCap( partsCard.nameCapId );
		    SpriteLoader.LoadSprite( _IconTx, partsCard.iconPath );
  	  } else if( type == ItemCategoryType.KaizinCard ) {
        var kaizinCard = KaizinCardDbMgr.Instance.GetKaizinCardDbData( rewardQuantity.id );
		rewardItemName = CapDbMgr.GetCap( kaizinCard.nameCapId );
		SpriteLoader.LoadSprite( _IconTx, kaizinCard.portraitPath);
  	  } //if - else
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.Item ) {
  		var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.Item );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, rewardTypeDbData.iconPath );	
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.BattleEnergy ) {
  		var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.BattleEnergy );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, rewardTypeDbData.iconPath );
  	} else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.Exp ) {
  		var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.Exp );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, rewardTypeDbData.iconPath );	
  	}  else if( rewardQuantity.type == (int)RewardTypeDbMgr.RewardType.ECPoint ) {
  		var rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb( (int)RewardTypeDbMgr.RewardType.ECPoint );
  		rewardItemName =  CapDbMgr.GetCap( rewardTypeDbData.nameCapId );
  		SpriteLoader.LoadSprite( _IconTx, rewardTypeDbData.iconPath );
  	}//if - else

  	return rewardItemName;
  }
}//class SpecialPackInfoContentsUiCtrl
