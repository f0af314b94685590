/*
 * Shows one equip slot for a card. Init takes the slot index from the popup init data, and
 * UpdateData stores the equipped card or null. UpdateUi then shows either the card's portrait,
 * type icon and change button, or only the equip button. Clicks on either button reach this class
 * and are forwarded to the owner UI's handler with the slot index.
 */
using UnityEngine;

public class EquipKaizinCardUiCtrl : UiCtrl
{
	public UnityEngine.GameObject _equipKaizinCardUiOwnerUi;
	public UITexture _portraitTx;
	public GameObject _typeIconSp;
	public GameObject _equipBt;
	public GameObject _changeBt;
	
	KaizinCardDataCv _kaizinCardEquipDataCv;
	/// <summary>
	/// Stays -1 until Init has read the slot index.
	/// </summary>
	int _equipSlotIndex = -1;
	
	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		
		// Init needs a PopUpItemInitData; any other type, or null, makes the as-cast null and the
		// next line throws.
		var popUpItemInitData = initData as PopUpItemInitData;
		_equipSlotIndex = popUpItemInitData._equipSlotIndex;
	}
	
	public void UpdateData(KaizinCardDataCv kaizinCardEquipDataCv)
	{
		_kaizinCardEquipDataCv = kaizinCardEquipDataCv;
	}
	
	public void UpdateUi()
	{
		// 開戰キャラ装備時
		if (_kaizinCardEquipDataCv != null)
		{
			// A null card means the slot is empty; UpdateData must run first, otherwise the card
			// from the previous call is shown.
			KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.
				GetKaizinCardDbData(_kaizinCardEquipDataCv._id);
			
			NGUITools.SetActive(_portraitTx.gameObject, true);
			SpriteLoader.LoadSprite(_portraitTx, kaizinCardDbData.portraitPath);
			
			{
				_typeIconSp.GetComponent<UiCtrl>().Activate();
				
				KaizinTypeDataDb kaizinTypeDataDb = KaizinTypeDbMgr.Instance.
					GetKaizinTypeDataDb(kaizinCardDbData.kaizinType);
				
				// Without type data the icon object is hidden again, although it was activated
				// just above.
				if (kaizinTypeDataDb != null)
				{
					NGUITools.SetActive(_typeIconSp, true);
					_typeIconSp.GetComponent<UISprite>().spriteName = kaizinTypeDataDb.iconSpName;
				}
				else
				{
					NGUITools.SetActive(_typeIconSp, false);
				}
			}
			
			_equipBt.GetComponent<EquipKaizinCardUiEquipBtCtrl>().Deactivate();
			_changeBt.GetComponent<EquipKaizinCardUiChangeBtCtrl>().Activate();
		}
		// 未装備時
		else
		{
			NGUITools.SetActive(_portraitTx.gameObject, false);
			_typeIconSp.GetComponent<UiCtrl>().Deactivate();
			_equipBt.GetComponent<EquipKaizinCardUiEquipBtCtrl>().Activate();
			_changeBt.GetComponent<EquipKaizinCardUiChangeBtCtrl>().Deactivate();
		}
	}
	
	public int GetEquipSlotIndex()
	{
		return _equipSlotIndex;
	}
	
	public void HandleClickChangeBt()
	{
		_equipKaizinCardUiOwnerUi.GetComponent<EquipKaizinCardUiOwnerUiCtrl>().
			HandleClickChangeBt(_equipSlotIndex);
	}
	
	public void HandleClickEquipBt()
	{
		// Goes to the same owner handler as the change button, with this slot's index.
		_equipKaizinCardUiOwnerUi.GetComponent<EquipKaizinCardUiOwnerUiCtrl>().
			HandleClickChangeBt(_equipSlotIndex);
	}
}
