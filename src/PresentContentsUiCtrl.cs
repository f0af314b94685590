/*
 * Shows one gift from the gift box. ActivateAndUpdateUi stores the gift and its accept callback,
 * then fills in the count, local receipt time, name and description from the first reward.
 * UpdateIconAndNameUi hides every thumbnail and the plain icon, turns on the one that matches the
 * reward, and returns its display name through a ref string. ClickAcceptBtCb checks inventory or
 * point limits first and sends the accept request only if they pass; on reply it shows a result
 * popup and hands the reply to the stored callback. Init must run before the other methods,
 * because the thumbnail controllers it caches are used without null checks.
 */
using UnityEngine;
using System;

public class PresentContentsUiCtrl : UiCtrl
{
	public UILabel _titleLb;
	public UILabel _dateLb;
	public UILabel _descLb;
	public UITexture _infoBgTx;
	public UILabel _quantityLb;
	
	public GameObject _ownedUiCtrl;
	
	//-------------------------------------- カードのポップアップを表示するのにかかるオブジェクト-----------
	public PrefabSlot _KaizinCardThumbUiPs;
	/// <summary>
	/// Init fills each cached controller once from its prefab slot, with one slot and one
	/// controller per thumbnail kind.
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

	//--------------------------------------------------------------------
		
	private GiftCvData _giftCvData;
	/// <summary>
	/// _giftCvData and this callback are both set by ActivateAndUpdateUi and read later by
	/// ClickAcceptBtCb. The callback receives the accept reply whether it succeeded or failed.
	/// </summary>
	PresentAcceptCb _clickCb;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		
		// Each lookup runs only while the cached field is still null, so calling Init again reuses
		// the controllers it already found.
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

	public void ActivateAndUpdateUi(GiftCvData giftCvData, PresentAcceptCb clickCb)
	{
		Activate();
		
		_clickCb = clickCb;
		_giftCvData = giftCvData;
		
		// Only the first reward is shown and accepted, so the rewards collection must hold at
		// least one entry.
		RewardQuantityCvData rewardQuantity = giftCvData._rewards[0];
		
		// The server timestamp is converted, then shifted to the device's local zone, then
		// formatted with the current culture's default DateTime format.
		DateTime time = CommonFunc.ConvertServerTimeStampToDateTime(giftCvData._time);
		time = time.ToLocalTime();
		
		string name = string.Empty;
		// name stays empty if no branch in UpdateIconAndNameUi assigns it, which leaves the title
		// blank.
		UpdateIconAndNameUi(rewardQuantity, ref name);

		_quantityLb.text = rewardQuantity._cnt.ToString();
		_dateLb.text = time.ToString();
		_titleLb.text = name;
		
		// The text is cleared first so that the empty check below can tell whether any message was
		// chosen.
		_descLb.text = string.Empty;	
		
		// Ordinary gifts use the server message. An inventory-full gift gets a fixed caption only
		// when its reward is a normal item or kaizin card; any other reward leaves the text empty
		// for the fallback.
		if(giftCvData._type != (int)GiftType.InventoryFull)
		{
			_descLb.text = giftCvData._msg;
		}
		else
		{
			if(rewardQuantity._type == (int)RewardType.NormalItem || rewardQuantity._type == (int)RewardType.KaizinCard)
				_descLb.text = CapDbMgr.GetCap("inventoryfull_giftbox");
		}
		
		// The per-type default is used whenever the chosen message is empty, including when the
		// server message is empty.
		if(_descLb.text == string.Empty)
		{
			SetDefaultGiftDesc(giftCvData._type);	
		}
	}
	
	/// <summary>
	/// Maps the gift type to its default caption. A type not in the switch leaves the label empty.
	/// </summary>
	private void SetDefaultGiftDesc(int giftType)
	{
		string str = string.Empty;
		switch((GiftType)giftType)
		{
		case GiftType.General :
			str = CapDbMgr.GetCap("gift_default_msg_general");
			break;
		case GiftType.DailyReward :
			str = CapDbMgr.GetCap("gift_default_msg_dailyReward");
			break;
		case GiftType.AttendanceReward :
			str = CapDbMgr.GetCap("gift_default_msg_attendPntReward");
			break;
		case GiftType.InviteReward :
			str = CapDbMgr.GetCap("gift_default_msg_invitorReward");
			break;
		case GiftType.RegisteredInviteCodeReward :
			str = CapDbMgr.GetCap("gift_default_msg_inviteeReward");
			break;
		case GiftType.InventoryFull :
			str = CapDbMgr.GetCap("gift_default_msg_inventoryFull");
			break;
		case GiftType.EventReward :
			str = CapDbMgr.GetCap("gift_default_msg_eventReward");
			break;
		case GiftType.CollectionReward :
			str = CapDbMgr.GetCap("gift_default_msg_collectionReward");
			break;
		case GiftType.ShortTermAttendanceReward :
			str = CapDbMgr.GetCap("gift_default_msg_ShortTermAttendReward");
			break;
		case GiftType.RetentionReward :
			str = CapDbMgr.GetCap("gift_default_msg_RetentionReward");
			break;
		case GiftType.DailyAttendanceReward :
			str = CapDbMgr.GetCap("gift_default_msg_DailyAttendReward");
			break;
		case GiftType.DailyQuestReward :
			str = CapDbMgr.GetCap("gift_default_msg_DailyQuestReward");
			break;
		case GiftType.CombackRetentionReward :
			str = CapDbMgr.GetCap("gift_default_msg_CombackRetentionReward");
			break;
		case GiftType.PackageBuy :
			str = CapDbMgr.GetCap("gift_default_msg_PackageBuy");
			break;
		case GiftType.AchievementReward :
			str = CapDbMgr.GetCap("gift_default_msg_AchievementReward");
			break;
		}
		
		_descLb.text = str;
	}
	
	private void UpdateIconAndNameUi(RewardQuantityCvData rewardQuantity, ref string name)
	{
		// Every visual is hidden first so nothing from a previously shown gift stays visible. At
		// most one is turned back on below.
		_kaizinCardThumbUiCtrl.Deactivate();
		_partsCardThumbUiCtrl.Deactivate();
		_normalItemThumbUiCtrl.Deactivate();
		_agitThumbUiCtrl.Deactivate();
		_costumeThumbUiCtrl.Deactivate();
		
		NGUITools.SetActive(_infoBgTx.gameObject, false);
		
		RewardTypeDbData rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb(rewardQuantity._type);
		
		// Reward types backed by their own database get a thumbnail and a name from that row. The
		// rest use the reward type's own name caption and load its icon path into the plain
		// texture.
		if(rewardTypeDbData.isRefDb)
		{
			int itemId = rewardQuantity._id;
			switch((RewardType)rewardQuantity._type)
			{
			case RewardType.NormalItem:
				
				// Categories 0, 1 and 2 each have their own table and thumbnail. Any other
				// category shows no thumbnail and leaves name unchanged.
				int itemCategoryType = ClientCommonFunc.GetItemCategoryType(itemId);
				
				if(itemCategoryType == 0)
				{
					NormalItemDbData normalItemData = NormalItemDbMgr.Instance.GetNormalItemDbData(itemId);
					_normalItemThumbUiCtrl.ActivateAndUpdateUi(itemId);
					name = CapDbMgr.GetCap(normalItemData.nameCapId);
				}
				else if(itemCategoryType == 1)
				{
					KaizinCardDbData kaizinCardData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(itemId);
					_kaizinCardThumbUiCtrl.ActivateAndUpdateUi(itemId);
					name = CapDbMgr.GetCap(kaizinCardData.nameCapId);
				}
				else if(itemCategoryType == 2)
				{
					PartsCardDataDb partsCardData = PartsCardDbMgr.Instance.GetPartsCardDataDb(itemId);
					_partsCardThumbUiCtrl.ActivateAndUpdateUi(itemId);
					name = CapDbMgr.GetCap(partsCardData.nameCapId);
				}
				
				break;
				
			case RewardType.CostumeCard:
				
				// Costume rows are looked up by both the item id and the reward's leader id.
				CostumeDbData costumeData = CostumeDbMgr.Instance.GetCostumeDbData(itemId, rewardQuantity._leaderId);
				_costumeThumbUiCtrl.ActivateAndUpdateUi(itemId, rewardQuantity._leaderId);	
				name = CapDbMgr.GetCap(costumeData.nameCapId);
				break;
				
			case RewardType.Agit:
				
				AgitDbData agitData = AgitDbMgr.Instance.GetAgitDataDb(itemId);
				_agitThumbUiCtrl.ActivateAndUpdateUi(itemId);
				name = CapDbMgr.GetCap(agitData.nameCapId);
				break;
				
			// Other database-backed types show nothing and keep name unchanged.
			default:
				break;
			}
		}
		else
		{
			name = CapDbMgr.GetCap(rewardTypeDbData.nameCapId);
			NGUITools.SetActive(_infoBgTx.gameObject, true);
			SpriteLoader.LoadSprite(_infoBgTx, rewardTypeDbData.iconPath);
		}
	}

	public void ClickAcceptBtCb()
	{
		// The reward is read from the stored gift at click time. The reply handler reuses the same
		// reward to build its caption.
		RewardQuantityCvData rewardQuantity = _giftCvData._rewards[0];
		
		if(rewardQuantity._type == (int)RewardType.NormalItem)
		{
			// Integer division by 10000000 takes the leading digits of the id as its category; for
			// example, an id of 12345678 gives 1.
			int itemCategoryType = rewardQuantity._id / 10000000;
			
			if(itemCategoryType == (int)ItemCategoryType.KaizinCard)
			{
				// A full inventory stops here with a queued message popup. No request is sent and
				// _clickCb is not called.
				if(ClCvCommonInterface.Instance._clCtrl.CanAddKaizinCardToInventory() == false)
				{
					string cap = CapDbMgr.GetCap("not_enough_kaizin_card_slot");
		
					PopUpUiData popUpUiData =
						new MsgPopUpUiData(UiId.PopUpUi_Msg, cap, null, MsgPopUpUiType.CloseByTouch, null);
		
					CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
					
					
					return;
				}
			}
			else if(itemCategoryType == (int)ItemCategoryType.PartsCard)
			{
				if(ClCvCommonInterface.Instance._clCtrl.CanAddPartsCardToInventory() == false)
				{
					string cap = CapDbMgr.GetCap("not_enough_parts_card_slot");
		
					PopUpUiData popUpUiData =
						new MsgPopUpUiData(UiId.PopUpUi_Msg, cap, null, MsgPopUpUiType.CloseByTouch, null);
		
					CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
					
					return;
				}
			}
		}
		else if(rewardQuantity._type == (int)RewardType.Conspiracy)
		{
			int currentConspiracyPoint = ClCvCommonInterface.Instance._clCtrl.GetConspiracyPoint();
			int maxConspiracyPoint = ClCvCommonInterface.Instance._clCtrl.GetMaxConspiracyPoint();
			
			// The whole count must fit. With 90 current points and a cap of 100, a count of 10 is
			// accepted and a count of 11 is refused.
			if((rewardQuantity._cnt + currentConspiracyPoint) > maxConspiracyPoint)
			{
				string cap = CapDbMgr.GetCap("exceeds_max_ally_point");

				PopUpUiData popUpUiData =
					new MsgPopUpUiData(UiId.PopUpUi_Msg, cap, null, MsgPopUpUiType.CloseByTouch, null);

				CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
				
				return;
			}
		}
		
		ClCvEventMgr.SendReqAcceptGiftEvent(new ClCvEventMgr.ReqAcceptGiftEventArgs(_giftCvData._id),
		delegate(EventArgs eventArgs)
		{
			ClCvEventMgr.ResAcceptGiftEventArgs currentEventArgs = eventArgs as ClCvEventMgr.ResAcceptGiftEventArgs;
			// Success needs a non-null, empty error list. A null list is handled as a failure.
			if(currentEventArgs._errors != null && currentEventArgs._errors.Count == 0)
			{
				string name = string.Empty;
				// This call is made again to get the reward's display name for the caption, and it
				// also redraws the icon.
				UpdateIconAndNameUi(rewardQuantity, ref name);
				
				string str = CapDbMgr.GetCap("receive_item", name);
				
				PopUpUiData popUpUiData =
					new MsgPopUpUiData(UiId.PopUpUi_Msg, str, null, MsgPopUpUiType.CloseByTouch, null);

				CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
			}
			else
			{
				// The first error code selects the caption key; for example, code 5 reads
				// gift_error_5. A null list uses 0.
				int error = (currentEventArgs._errors != null && currentEventArgs._errors.Count > 0) ? currentEventArgs._errors[0] : 0;
				CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(new MsgPopUpUiData(UiId.PopUpUi_Msg, CapDbMgr.GetCap("gift_error_" + error), null, MsgPopUpUiType.CloseByTouch, null)));
			}
			
			// This runs after both outcomes, so the callback passed to ActivateAndUpdateUi must be
			// non-null.
			_clickCb(currentEventArgs);
		});
	}
}
