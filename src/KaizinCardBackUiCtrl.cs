/*
 * Fills the back face of a card. UpdateData stores the card, and UpdateUi looks up its database
 * row and rarity to set the name, grade gauges, background label, skill, border, illustration,
 * multiplier note and part slots. ActivateAndUpdateUi runs these steps in order. The flipper also
 * calls UpdateUi alone when turning to the back, which relies on data stored earlier.
 */
using UnityEngine;
using System.Collections.Generic;

public class KaizinCardBackUiCtrl : UiCtrl
{
	public GameObject _nameBackLb;				//開戦キャラカード裏面の名前ラベル
	public GameObject _gradeBackUi;				//ランクゲージ
	public QualityUiCtrl _maxGradeBackUi;		//最大ランクゲージ
	public GameObject _bgLb;					//開戦キャラカード裏面の制作背景ラベル
	public UILabel _skillNameLb;				//開戦スキル名
	public UILabel _skillDescLb;				//開戦スキル説明文
	public GameObject _skillLvTitleLb;			//開戦スキルレベルタイトル名
	public UILabel _skillLvLb;					//開戦スキルレベル
	public UITexture _cardBackBorderTx;			//カード裏面の外枠
	public UITexture _imageTx;					//イラスト
	public UnityEngine.GameObject _cardMulInfoUi;		//カード乗数
	public UILabel _cardMulInfoDescLb;					//カード乗数の説明文
	public List<EquipPartsSlotUiCtrl> _equipPartsUiCtrls;		//装備枠の入った箱


	KaizinCardDataCv _kaizinCardDataCv;

	//--------------------------------------
	// MonoBehavier functions
	//--------------------------------------
	public override void Activate()
	{
		base.Activate();
	}
	
	//--------------------------------------
	// Public methods
	//--------------------------------------
	public void ActivateAndUpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		Activate();
		UpdateData(kaizinCardDataCv);
		UpdateUi();
	}
	
	//--------------------------------------
	public void UpdateData(KaizinCardDataCv kaizinCardDataCv)
	{
		_kaizinCardDataCv = kaizinCardDataCv;
	}
	
	//--------------------------------------
	public void UpdateUi()
	{
		// Needs UpdateData to have run, since the stored card's id drives every lookup below.
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		RarityDbData rarityDbData = RarityDbMgr.Instance.
			GetRarityDbData(kaizinDbData.rarityType);
		
		RarityType rarityType = RarityDbMgr.GetRarity(rarityDbData.id);
		
		_nameBackLb.GetComponent<UILabel>().text = CapDbMgr.GetCap(kaizinDbData.nameCapId);
		// Grade sprites are layered against the illustration depth, so the lit ones sit above it.
		_gradeBackUi.GetComponent<GradeUiCtrl>().UpdateUi(rarityType, _imageTx.depth);
		_maxGradeBackUi.UpdateUi((RarityType)kaizinDbData.maxRarityType);
		_bgLb.GetComponent<UILabel>().text = CapDbMgr.GetCap(kaizinDbData.bgCapId);
		
		{
			// スキル表示
			if (kaizinDbData.skillDbId != -1)
			{
				// A skill id of -1 marks a card without a skill; otherwise the skill row is read
				// at the card's own skill level.
				KaizinSkillDb skillDb = KaizinSkillDbMgr.Instance.GetKaizinSkillDb(kaizinDbData.skillDbId
					, _kaizinCardDataCv._skillLv);
				
				_skillNameLb.text = CapDbMgr.GetCap(skillDb._nameCapId);
				_skillDescLb.text = KaizinSkillDbMgr.GetSkillDescCap(
					kaizinDbData.skillDbId, _kaizinCardDataCv._skillLv);
				
				_skillLvTitleLb.SetActive(true);
				// Shows the 1-based skill level against the skill's max level in a single slash
				// format.
				_skillLvLb.text = CapDbMgr.GetCap("string_slash_string_no_space"
					, _kaizinCardDataCv.GetSkillLvOf1Based(), skillDb._maxLv);
			}
			// スキルなしの場合
			else
			{
				_skillNameLb.text = string.Empty;
				_skillDescLb.text = CapDbMgr.GetCap("kaizin_Skill_0");
				
				_skillLvLb.text = string.Empty;
				// Hiding the title keeps a lone heading from showing beside the emptied level
				// label.
				_skillLvTitleLb.SetActive(false);
			}
		}
		
		{
			string borderTxPath = rarityDbData.borderTxPath;
			SpriteLoader.LoadSprite(_cardBackBorderTx, borderTxPath);
		}
		
		SpriteLoader.LoadSprite(_imageTx, kaizinDbData.illustPath);

		// Hidden first so a reused view does not keep the previous card's note; it is shown again
		// only for a value above zero.
		_cardMulInfoUi.SetActive(false);
		int MulValue = ClCvCommonInterface.Instance._clCtrl.GetCardMultiplyValue(_kaizinCardDataCv._id);
		if (MulValue > 0) {
			_cardMulInfoUi.SetActive (true);
			_cardMulInfoDescLb.text = CapDbMgr.GetCap("mul_card_info_description",MulValue);
		}
		
		UpdateEquipPartsSlot();
	}
	
	private void UpdateEquipPartsSlot()
	{
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		// Each list index is also the part position: slot i shows only when the card's parts table
		// has a category at i.
		for(int i = 0 ; i < _equipPartsUiCtrls.Count; i++)
		{
			EquipPartsSlotUiCtrl equipPartsSlotUiCtrl = _equipPartsUiCtrls[i];

			long partsCategoryId = EquipPartsDbMgr.GetPartsCategoryId(kaizinDbData.equipPartsDbId, i);
			
			if( partsCategoryId >= 0 )
			{
				// Init runs before each fill, so the slot is reset even when the same card is
				// shown again.
				equipPartsSlotUiCtrl.Init();

				// _partsSocks must have an entry for every index that has a category.
				int partsLv = _kaizinCardDataCv._partsSocks[i];
				int equipPartsDbId = kaizinDbData.equipPartsDbId;

				equipPartsSlotUiCtrl.ActivateAndUpdateUi(i, equipPartsDbId, partsLv);
			}
			else
			{
				equipPartsSlotUiCtrl.Deactivate();
			}
		}
	}
}
