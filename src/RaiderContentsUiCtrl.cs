/*
 * Fills one row of the raid participant list from a RaiderCvData: the leader portrait, player
 * name, level, damage dealt, attack count and the tint of each reward card. ActivateAndUpdateUi
 * has to run before UpdateUi is called on its own, because it caches the portrait controller from
 * the prefab slot and stores the data that OnClick reads later. For the local player's own row,
 * the damage label also shows the share of the boss's maximum guts that was dealt, rounded down.
 * For example, 1234 damage against 5000 max guts gives 24.68, which is shown as 24.
 */
using System;
using UnityEngine;


public class RaiderContentsUiCtrl : UiCtrl
{
	//prefabにして、ここにアタッチしたprefabを読み込む変数
	public PrefabSlot _LeaderThumbUiPs = null;
	
	//prefabを読み込んで、gameObjectを作りコントロールをするためのクラス
	LeaderThumbUiCtrl _leaderThumbUiCtrl = null;
	
	public UILabel _PlayerNameLb = null;
	//与えたダメージ
	public UILabel _AccDamageLb = null;
	//総攻撃回数
	public UILabel _AttackCountLb = null;
	public UILabel _LvLb = null;
	/// <summary>
	/// Read by index together with _RewardKaizinCardColors and the data's _rewardGoals, so both of
	/// those need at least as many entries as this array.
	/// </summary>
	public UISlicedSprite[] _RewardKaizinCards = null;
	//討伐はいけんの色
	public Color[]    _RewardKaizinCardColors = null;
	//非アクティベート状態の表示する色
	public Color      _DeactivateColor;

	/// <summary>
	/// Kept from the last ActivateAndUpdateUi call so that OnClick can open the popup for this
	/// row's player.
	/// </summary>
	RaiderCvData _raiderCvData = null;
	
	//コンストラクタ
	public RaiderContentsUiCtrl()
	{

	}
	
	/*==
	//! Handlerリスト
		Init
		- InitEventHandler
		
	Activate
		
	Deactivate
	
	OnClick
	--*/
	
	// 初期化。指定UiType以外は無効すべき
	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}
	
	public void ActivateAndUpdateUi(RaiderCvData raiderCvData)
	{
		_raiderCvData = raiderCvData;

		// The portrait controller is looked up on the slot's GameObject only once; later calls
		// reuse the cached component.
		if (_leaderThumbUiCtrl == null)
		{
			_leaderThumbUiCtrl = _LeaderThumbUiPs._go.GetComponent<LeaderThumbUiCtrl>();
		}
		
		Activate( );

		UpdateUi( _raiderCvData );
	}

	public void UpdateUi(RaiderCvData raiderCvData)
	{
		// The portrait is drawn from the leader record's own id, while costume, base and country
		// come straight from the raid data.
		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(raiderCvData._leaderDbId);

		//プレイヤの肖像を書き換えをする
		_leaderThumbUiCtrl.UpdateUi(leaderDbData.id, raiderCvData._costumeDbId, raiderCvData._agitDbId , raiderCvData._countryCode);
		
		_PlayerNameLb.text = raiderCvData._playerName;

		_LvLb.text = CapDbMgr.GetCap("lv", raiderCvData._lv);
		
		//自分だった場合は、ダメージを与えた割合も表示する
		if (raiderCvData._playerId == ClCvCommonInterface.Instance._clCtrl.GetPlayerId())
		{
			//ダメージを与えた割合を算出
			int damagePercent = (int)System.Math.Floor( (float)raiderCvData._accDamage / raiderCvData._raidKaizinMaxGuts * 100);
			//プレイヤーが与えたダメージと、ダメージを与えた割合を表示
			_AccDamageLb.text = CapDbMgr.GetCap("acc_damage_and_percent", raiderCvData._accDamage, damagePercent);
		}
		else
		{
			//プレイヤーが与えたダメージ
			_AccDamageLb.text = CapDbMgr.GetCap("acc_damage", raiderCvData._accDamage);
		}
		
		//総攻撃回数
		_AttackCountLb.text = CapDbMgr.GetCap("attack_count", raiderCvData._attackCount);

		// A reward goal value of 0 tints the card with _DeactivateColor, and any other value uses
		// the colour at the same index. For example, goals {1, 0, 1} give colour 0, the
		// deactivated colour, then colour 2.
		for (int i = 0; i < _RewardKaizinCards.Length; ++i)
		{
			UISlicedSprite kaizinCard = _RewardKaizinCards[i];
			if (raiderCvData._rewardGoals[i] == 0)
			{
				kaizinCard.color = _DeactivateColor;
			}
			else
			{
				kaizinCard.color = _RewardKaizinCardColors[i];
			}
		}
	}

	/*==
		!! Handler Of OnClick Event !!
	--*/
	
	/*==
		!! OnClick関数 !!
	--*/
	
	public void OnClick()
	{
		// Opens the friend info popup for the stored player, passing 0 and MsgType.InvalidType as
		// fixed arguments.
		ClientViewFunc.ActivateFriendInfoPopUpUiByMsg(_raiderCvData._playerId, 0, MsgType.InvalidType);
	}
}
