/*
 * Popup that confirms a tutorial or repeat-mission reward. ActivateAndUpdateUi first hides every
 * thumbnail and the plain icon, then resolves a reward id and type from the data object. It then
 * shows one thumbnail or a loaded icon, together with the reward's name and the given message.
 * Closing through the confirm button, or through any other Deactivate call, runs the data's
 * callback at most once.
 */
using UnityEngine;
using System;

public class TutorialRewardConfirmUiCtrl : PopUpUiCtrl
{
	// UI References // 
	public UITexture _rewardIconTx;
	public SimpleButtonCtrl _confirmBt;
	public UILabel _msgLb;
	public UILabel _rewardNameLb;

	// Data // 
	private TutorialRewardConfirmPopUpUiData _uiData;
	
	//-------------------------------------- カードのポップアップを表示するのにかかるオブジェクト-----------
	public PrefabSlot _KaizinCardThumbUiPs;
	/// <summary>
	/// Init caches each controller once from its prefab slot. Init must run before activation,
	/// because the controllers are used without null checks.
	/// </summary>
	private KaizinCardThumbUiCtrl _kaizinCardThumbUiCtrl;
	
	public PrefabSlot _PartsCardThumbUiPs;
	private PartsCardThumbUiCtrl _partsCardThumbUiCtrl;
	
	public PrefabSlot _NormalItemThumbUiPs;
	private NormalItemThumbUiCtrl _normalItemThumbUiCtrl;
	
	public PrefabSlot _CostumeThumbUiPs;
	private CostumeThumbUiCtrl _costumeThumbUiCtrl;
	
	public PrefabSlot _AgitThumbUiPs;
	private AgitThumbUiCtrl _agitThumbUiCtrl;
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_TutorialRewardConfirmUi);
	}

	public override void Init()
	{
		base.Init();
		
		if(_kaizinCardThumbUiCtrl == null)
			_kaizinCardThumbUiCtrl = _KaizinCardThumbUiPs._go.GetComponent<KaizinCardThumbUiCtrl>();
		
		if(_partsCardThumbUiCtrl == null)
			_partsCardThumbUiCtrl = _PartsCardThumbUiPs._go.GetComponent<PartsCardThumbUiCtrl>();
		
		if(_normalItemThumbUiCtrl == null)
			_normalItemThumbUiCtrl = _NormalItemThumbUiPs._go.GetComponent<NormalItemThumbUiCtrl>();
		
		if(_costumeThumbUiCtrl == null)
			_costumeThumbUiCtrl = _CostumeThumbUiPs._go.GetComponent<CostumeThumbUiCtrl>();
		
		if(_agitThumbUiCtrl == null)
			_agitThumbUiCtrl = _AgitThumbUiPs._go.GetComponent<AgitThumbUiCtrl>();
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		_uiData = uiData as TutorialRewardConfirmPopUpUiData;
		
		_kaizinCardThumbUiCtrl.Deactivate();
		_partsCardThumbUiCtrl.Deactivate();
		_normalItemThumbUiCtrl.Deactivate();
		_agitThumbUiCtrl.Deactivate();
		_costumeThumbUiCtrl.Deactivate();
		NGUITools.SetActive(_rewardIconTx.gameObject, false);
		
		
		// Both values stay 0 if the confirm type matches neither case, which sends the default
		// branch an id and type of 0.
		int rewardId = 0;
		int rewardType = 0;
		
		string rewardName = null;
		
		switch(_uiData._rewardConfirmUiType)
		{
		case RewardConfirmUiType.TutorialReward:
			// For a tutorial reward, the id field is a row id in the tutorial reward table, and
			// that row supplies the real reward id and type.
			TutorialRewardDbData tutorialRewardData = TutorialRewardDbMgr.Instance.GetTutorialDataDb(_uiData._tutorialDataDbId);
			rewardId = tutorialRewardData.rewardId;
			rewardType = tutorialRewardData.rewardType;
			break;
		case RewardConfirmUiType.CompleteBattleMissionRepeatReward:
			
			// Here the same field holds the reward id directly, and the type is fixed at 2, so the
			// id takes the item-category branch below.
			rewardId = _uiData._tutorialDataDbId;
			rewardType = 2;
			
			break;
		}
		
		switch(rewardType)
		{
		case 2:
			// Categories 0, 1 and 2 each have their own table and thumbnail. Any other category
			// leaves rewardName null.
			int itemCategoryType = ClientCommonFunc.GetItemCategoryType(rewardId);
			
			if(itemCategoryType == 0)
			{
				NormalItemDbData normalItemData = NormalItemDbMgr.Instance.GetNormalItemDbData(rewardId);
				_normalItemThumbUiCtrl.ActivateAndUpdateUi(rewardId);
				rewardName = CapDbMgr.GetCap(normalItemData.nameCapId);
			}
			else if(itemCategoryType == 1)
			{
				KaizinCardDbData kaizinCardData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(rewardId);
				_kaizinCardThumbUiCtrl.ActivateAndUpdateUi(rewardId);
				rewardName = CapDbMgr.GetCap(kaizinCardData.nameCapId);
			}
			else if(itemCategoryType == 2)
			{
				PartsCardDataDb partsCardData = PartsCardDbMgr.Instance.GetPartsCardDataDb(rewardId);
				_partsCardThumbUiCtrl.ActivateAndUpdateUi(rewardId);
				rewardName = CapDbMgr.GetCap(partsCardData.nameCapId);
			}
			
			break;
		case 3:
			// The costume is looked up for the player's current leader, not for a leader stored in
			// the data.
			LeaderDataCv leaderData =  ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv();
			CostumeDbData costumeData = CostumeDbMgr.Instance.GetCostumeDbData(rewardId, leaderData._leaderId);
			_costumeThumbUiCtrl.ActivateAndUpdateUi(rewardId, leaderData._leaderId);	
			rewardName = CapDbMgr.GetCap(costumeData.nameCapId);
			break;
			
		case 4:
			AgitDbData agitData = AgitDbMgr.Instance.GetAgitDataDb(rewardId);
			_agitThumbUiCtrl.ActivateAndUpdateUi(rewardId);
			rewardName = CapDbMgr.GetCap(agitData.nameCapId);
			break;
		case 21:
			
			// The current leader's id selects an aide row, and rewardId is used as an index into
			// its card list. An index outside the list, such as -1 or a value equal to the count,
			// shows nothing and leaves the name null.
			int cardNo = ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv()._leaderId;
			AideDbData aideData = AideDbMgr.Instance.GetAideDataDb(cardNo);
			if((0 <= rewardId) && (rewardId < aideData.aideKaizinCardList.Count))
			{
				int aideKaizinCardId = (int)aideData.aideKaizinCardList[rewardId];
				KaizinCardDbData kaizinCardData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(aideKaizinCardId);
				_kaizinCardThumbUiCtrl.ActivateAndUpdateUi(aideKaizinCardId);
				rewardName = CapDbMgr.GetCap(kaizinCardData.nameCapId);				
			}
			break;
		default:
			// Any other type gets an icon path and a name from ClientViewFunc, and the icon is
			// loaded into the plain texture.
			string rewardPngInfo = ClientViewFunc.GetRewardIconPath(rewardType, rewardId, out rewardName);
			NGUITools.SetActive(_rewardIconTx.gameObject, true);
			
			SpriteLoader.LoadSprite(_rewardIconTx, rewardPngInfo);
			break;
		}
		_msgLb.text = _uiData._msg;
		_rewardNameLb.text = rewardName;
	}
	
	public override void DefaultButtonHandler(UiCtrl sender)
	{
		// Only the confirm button closes the popup; other senders are ignored.
		if(sender.Equals(_confirmBt))
		{
			Deactivate();
		}
	}
	
	public override void Deactivate()
	{
		if(_uiData != null)
			if(_uiData._cb != null)
			{
				_uiData._cb();
				_uiData._cb = null;
			}
		
		base.Deactivate();
	}

}

public class TutorialRewardConfirmPopUpUiData : PopUpUiData
{
	public RewardConfirmUiType _rewardConfirmUiType;
	public int _tutorialDataDbId;
	public string _msg;
	public CallbackType _cb;
	public TutorialRewardConfirmPopUpUiData(int tutorialDataDbId, string msg,CallbackType cb)
	: base(UiId.PopUpUi_TutorialRewardConfirmUi, false)
	{
		_rewardConfirmUiType = RewardConfirmUiType.TutorialReward;
		_tutorialDataDbId = tutorialDataDbId;
		_msg = msg;
		_cb = cb;
	}
	
	/// <summary>
	/// This constructor leaves _cb null, so closing the popup runs no callback.
	/// </summary>
	public TutorialRewardConfirmPopUpUiData(RewardConfirmUiType type, int kaizinCardDbId, string msg)
	: base(UiId.PopUpUi_TutorialRewardConfirmUi, false)
	{
		_rewardConfirmUiType = type;
		_tutorialDataDbId = kaizinCardDbId;
		_msg = msg;
	}
}
