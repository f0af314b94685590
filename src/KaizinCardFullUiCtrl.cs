/*
 * Fills the front face of a card. UpdateData stores the card, and UpdateUi runs one helper per
 * area: rarity, new mark, illustration, border, name, buff, supporter and level. Each helper looks
 * up the card's database row by its id. Several depths are derived from the border and
 * illustration textures. The flipper calls UpdateUi alone when a turn to the front starts and when
 * it ends, reusing the stored card.
 */
using UnityEngine;

public class KaizinCardFullUiCtrl : UiCtrl
{
	/// <summary>
	/// The new mark is drawn this many depth steps above the border; k_niewSpDepthDefault puts it
	/// at depth 0 when the card is not new.
	/// </summary>
	const int k_niewSpDepthOffset = 3;
	const int k_niewSpDepthDefault = 0;

	public UITexture _RarityTx; 					//レア度の画像
	public GameObject _kaizinTypeLb;				//開戦キャラタイプの文字
	public GameObject _kaizinTypeSp;				//開戦キャラタイプのアイコン
	public UITexture _imageTx;						//イラスト
	public UITexture _borderTx;						//枠
	public GameObject _nameLb;						//開戦キャラの名前
	public GameObject _BuffActionUi;				//補正の入った箱	
	public UILabel _BuffActionTypeLb;				//補正の名前
	public UISprite _SlotIconSp;					//補正アイコン
	public UILabel _BuffRatioLb;					//補正の割合
	public UILabel _SupporterTypeLb;				//指示書の名前
	public UILabel _SupporterEffectValueLb;			//指示書の効果
	public GameObject _curLvLb;						//開戦キャラのレベル
	public GameObject _remiainExtLvLb;				//あとX回上げれる数
	public GameObject _attackLb;					//開戦キャラ攻撃
	public GameObject _gutsLb;						//開戦キャラ防御
	public GameObject _categoryLb;					//制作カテゴリ
	public GameObject _gradeUi;						//★（アイドルとツイッターのとき）
	public QualityUiCtrl _maxGradUiCtrl;			//最大★
	public GameObject _costLb;						//開戦キャラのコスト	
	public UISprite _newCardSp;						//新カード
	public UISprite _kaizinCal;						//開戦キャラのゲージ

	public UnityEngine.GameObject _mulCardInfoUi;	//乗数の表示枠
	public NumberUiCtrl _muliplyValueNumberUiCtrl;	//乗数

	KaizinCardDataCv _kaizinCardDataCv;
	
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
	public void UpdateUi(int prevLevel = -1)
	{
		// prevLevel is passed only to the level part; the default -1 makes that part compute the
		// level from the card's stored values.
		UpdateRarityUi();
		UpdateNewUi();
		UpdateIllust();
		UpdateBorderUi();
		UpdateNameUi();
		UpdateBuffUi();
		UpdateSupporterUi();
		UpdateLvUi(prevLevel);
	}
	
	//--------------------------------------
	private void UpdateRarityUi()
	{
		// The rarity image is loaded even when the type lookup fails; in that case the type text
		// and icon are hidden.
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		KaizinTypeDataDb kaizinTypeDataDb = KaizinTypeDbMgr.Instance.GetKaizinTypeDataDb(kaizinDbData.kaizinType);
		
		RarityDbData rarityDbData = RarityDbMgr.Instance.GetRarityDbData(kaizinDbData.rarityType);
		
		{
			string imgFontPath = rarityDbData.imgFontPath;
			SpriteLoader.LoadSprite(_RarityTx, imgFontPath);
		}
		
		if (kaizinTypeDataDb != null)
		{
			NGUITools.SetActive(_kaizinTypeLb, true);
			
			_kaizinTypeLb.GetComponent<UILabel>().text = CapDbMgr.GetCap(kaizinTypeDataDb.nameCapId);
			
			NGUITools.SetActive(_kaizinTypeSp, true);
			
			_kaizinTypeSp.GetComponent<UISprite>().spriteName = kaizinTypeDataDb.imageSpName;
		}
		else
		{
			NGUITools.SetActive(_kaizinTypeLb, false);
			NGUITools.SetActive(_kaizinTypeSp, false);
		}
	}
	
	//--------------------------------------
	private void UpdateNewUi()
	{
		if (_kaizinCardDataCv._isNewCard)
		{
			int borderDepth = _borderTx.depth;
			
			// For example, a border at depth 10 puts the new mark at depth 13.
			_newCardSp.GetComponent<UISprite>().depth = borderDepth + k_niewSpDepthOffset;
		}
		else
		{
			_newCardSp.GetComponent<UISprite>().depth = k_niewSpDepthDefault;
		}
	}
	
	//--------------------------------------
	private void UpdateIllust()
	{
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		SpriteLoader.LoadSprite(_imageTx, kaizinDbData.illustPath);
	}
	
	//--------------------------------------
	private void UpdateBorderUi()
	{
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		RarityDbData rarityDbData = RarityDbMgr.Instance.
			GetRarityDbData(kaizinDbData.rarityType);
		
		{
			string borderTxPath = rarityDbData.borderTxPath;
			SpriteLoader.LoadSprite(_borderTx, borderTxPath);
		}
	}
	
	//--------------------------------------
	private void UpdateNameUi()
	{
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		_nameLb.GetComponent<UILabel>().text = CapDbMgr.GetCap(kaizinDbData.nameCapId);
	}
	
	//--------------------------------------
	private void UpdateBuffUi()
	{
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		// InvalidType marks a card without a buff, which hides the whole buff box and its ratio
		// label.
		if (kaizinDbData.buffActionType != ActionType.InvalidType)
		{
			NGUITools.SetActive(_BuffActionUi, true);
			
			string actionCapId = null;
			string actionBgSpName = null;
			
			// Fills both values by reference: a caption id for the action name and a sprite name
			// for the icon background.
			ClientViewFunc.GetBuffActionInfo(kaizinDbData.buffActionType,
				ref actionCapId, ref actionBgSpName);
			
			_SlotIconSp.spriteName = actionBgSpName;
			_BuffActionTypeLb.text = CapDbMgr.GetCap(actionCapId);
			
			// The stored ratio is turned into a whole percent for the format caption.
			int percent = RbMath.GetPercent(kaizinDbData.buffRatio);
			_BuffRatioLb.text = CapDbMgr.GetCap("kaizin_card_buff_format", percent);
			
			NGUITools.SetActive(_BuffActionUi, true);
			NGUITools.SetActive(_BuffRatioLb.gameObject, true);
		}
		else
		{
			NGUITools.SetActive(_BuffActionUi, false);
			NGUITools.SetActive(_BuffRatioLb.gameObject, false);
		}
	}
	
	//--------------------------------------
	private void UpdateSupporterUi()
	{
		string supporterName = string.Empty;
		string supporterEffectValueLbText = string.Empty;
		
		string supporterCapId = null;
		float effectValue = 0.0f;
		
		// Each supporter type picks its caption and the ratio to show; destroy, recovery, steal,
		// alliance and counter all use the same buff-ratio getter. A type not listed leaves the
		// caption id null and the value at 0.
		switch (_kaizinCardDataCv._supporterType)
		{
			case SupporterType.None:
				supporterCapId = "supporter_none";
				break;
			case SupporterType.Train:
				supporterCapId = "supporter_training_instructor";
				effectValue = _kaizinCardDataCv.GetTrainingAdditionalExpRatioBySupporter();
				break;
			case SupporterType.Skill:
				supporterCapId = "supporter_skill_instructor";
				effectValue = _kaizinCardDataCv.GetReducedSkillUpReqMoneyRatioBySupporter();
				break;
			case SupporterType.Destroy:
				supporterCapId = "supporter_destroy_instructor";
				effectValue = _kaizinCardDataCv.GetAdditionalBuffRatioBySupporter();
				break;
			case SupporterType.Recovery:
				supporterCapId = "supporter_recovery_instructor";
				effectValue = _kaizinCardDataCv.GetAdditionalBuffRatioBySupporter();
				break;
			case SupporterType.Steal:
				supporterCapId = "supporter_steal_instructor";
				effectValue = _kaizinCardDataCv.GetAdditionalBuffRatioBySupporter();
				break;
			case SupporterType.Alliance:
				supporterCapId = "supporter_friend_instructor";
				effectValue = _kaizinCardDataCv.GetAdditionalBuffRatioBySupporter();
				break;
			case SupporterType.Counter:
				supporterCapId = "supporter_evasion_instructor";
				effectValue = _kaizinCardDataCv.GetAdditionalBuffRatioBySupporter();
				break;
		}
		
		supporterName = CapDbMgr.GetCap(supporterCapId);
		
		// None shows its caption with an empty value label.
		if (_kaizinCardDataCv._supporterType != SupporterType.None)
		{
			int percent = RbMath.GetPercent(effectValue);
			supporterEffectValueLbText = CapDbMgr.GetCap("percent", percent);
		}
		
		_SupporterTypeLb.text              = CapDbMgr.GetCap("supporter_color_format", supporterName);
		
		_SupporterEffectValueLb.text       = supporterEffectValueLbText;
	}
	
	//--------------------------------------
	// prevLevelはCLで管理している開戦キャラLv
	// マイナスの場合はCLで管理しているレベルを参照する
	//--------------------------------------
	private void UpdateLvUi(int prevLevel)
	{
		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(_kaizinCardDataCv._id);
		
		// The level row is chosen by the card's extension level, and its maxLv is the cap shown
		// after the slash.
		LevelKaizinDbData levelKaizinDbData = LevelKaizinDbMgr.Instance.
			GetLevelKaizinDbData(kaizinDbData.levelKaizinDbId, _kaizinCardDataCv._extLv);
		
		// MonoBehaviourを利用したタイマー処理によって表示が遅れてしまうのを防ぐため
		// CLで管理しているレベルを使用して表示する
		// UiHandlerから数値を渡すのはコード可読性から考えてしたく無い
		int curLv = -1;
		
		// -1 means the level is computed from the accumulated value; any other value is shown as
		// given.
		if (prevLevel == -1)
		{
			curLv = LevelKaizinDbMgr.GetCurLv(kaizinDbData.levelKaizinDbId,
				_kaizinCardDataCv._extLv, _kaizinCardDataCv._accCal);
		}
		else
		{
			curLv = prevLevel;
		}
		
		//開戦キャラのゲージ
		float ratioInCurLv = _kaizinCardDataCv.GetCalRatioInCurLv();
		
		// The gauge is a 235 by 15 bar whose width is scaled by the progress within the current
		// level; for example, a ratio of 0.4 gives width 94.
		_kaizinCal.transform.localScale = new Vector3(235 * ratioInCurLv, 15, 0);
		
		RarityDbData rarityDbData = RarityDbMgr.Instance.
			GetRarityDbData(kaizinDbData.rarityType);
		
		RarityType rarity = RarityDbMgr.GetRarity(rarityDbData.id);
		
		//========================================
		// Text Label
		
		_curLvLb.GetComponent<UILabel>().text = CapDbMgr.GetCap("string_slash_string_no_space", curLv, levelKaizinDbData.maxLv);
		// Shows how many extension levels remain; for example, a max of 5 and a current value of 2
		// gives 3.
		_remiainExtLvLb.GetComponent<UILabel>().text = CapDbMgr.GetCap("value_in_brackets"
			, kaizinDbData.maxExtLv - _kaizinCardDataCv._extLv);
		
		_categoryLb.GetComponent<UILabel>().text = CapDbMgr.GetCap(kaizinDbData.kaizinCategoryCapId);
		
		_gradeUi.GetComponent<GradeUiCtrl>().UpdateUi(rarity, _imageTx.depth);
		
		// The cost is written only when a cost label is assigned.
		if (_costLb != null)
		{
			_costLb.GetComponent<UILabel>().text = CapDbMgr.GetCap("cost_color_format", _kaizinCardDataCv._cost);
		}
		
		//PartsAttack
		int equipPartsAtk = _kaizinCardDataCv.GetEquipPartsAtk();
		
		// The shown attack includes the parts bonus. The label turns green only when that bonus is
		// above zero; otherwise its color is left as it was.
		_attackLb.GetComponent<UILabel>().text = (_kaizinCardDataCv.GetAttackPower() + equipPartsAtk).ToString();
		
		if (equipPartsAtk > 0)
		{
			_attackLb.GetComponent<UILabel>().color = Color.green;
		}
		
		//PartsGuts
		int equipPartsGuts = _kaizinCardDataCv.GetEquipPartsGuts();
		
		// Guts follows the same rule as attack.
		_gutsLb.GetComponent<UILabel>().text = (_kaizinCardDataCv.GetGuts() + equipPartsGuts).ToString();
		
		if (equipPartsGuts > 0)
		{
			_gutsLb.GetComponent<UILabel>().color = Color.green;
		}
		
		_maxGradUiCtrl.UpdateUi((RarityType)(kaizinDbData.maxRarityType));

		UpdateMulCardInfoUi(_kaizinCardDataCv);		//乗数を知らせるために実装
	}

	/// <summary>
	/// Updates the mul card info user interface.
	/// </summary>
	/// <param name="kaizinCardDataCv">Kaizin card data cv.</param>
	public void UpdateMulCardInfoUi(KaizinCardDataCv kaizinCardDataCv){
		// Hidden first, then shown only for a multiplier above zero, drawn at the border's depth;
		// the back face runs the same check.
		NGUITools.SetActive(_mulCardInfoUi, false);
		// カードにかかる乗数をとりに行く
		int MulValue = ClCvCommonInterface.Instance._clCtrl.GetCardMultiplyValue(kaizinCardDataCv._id);
		if (MulValue > 0) {
			//描画させる
			NGUITools.SetActive(_mulCardInfoUi,true);
			NGUITools.SetActive(_muliplyValueNumberUiCtrl.gameObject, true);
			_muliplyValueNumberUiCtrl.UpdateUi(
				MulValue,
				NumType.Coin,
				false,
				_borderTx.depth
			);
		}
	}
	/// <summary>
	/// Updates the level user interface.
	/// </summary>
	/// <param name="level">Level.</param>
	public void UpdateLevelUi(int level)
	{
		// Writes only the bare number, not the current/max format that UpdateLvUi uses.
		_curLvLb.GetComponent<UILabel>().text = level.ToString();
	}
	
	//--------------------------------------
	public KaizinCardDataCv GetKaizinCardDataCv()
	{
		return _kaizinCardDataCv;
	}
}
