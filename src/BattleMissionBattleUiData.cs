/*
 * Holds the UI data for a multi-round battle mission: mission id and level, the opponent deck for
 * every round, round progress, the mission state and whether the battle was resumed from a save.
 * The constructor passes the shared battle inputs to the base type, which is tagged as
 * BattleType.BattleMissionBattle.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleMissionBattleUiData : BattleUiData
{
	public	int								_missionId;
	/// <summary>
	/// Opponent decks for all rounds; the scene controller reads it by round index when a round is
	/// won.
	/// </summary>
	public	List<BattleKaizinCardDeckData>	_opponentBattleKaizinCardDeckDataList	{ get; private set; }
	public	bool							_receivedRaidPush						{ get; private set; }
	public	int								_curRoundIndex							{ get; private set; }
	public	int								_maxRoundCount							{ get; private set; }
	public	int								_missionLv;
	public	BattleMissionState				_battleMissionState						{ get; private set; }
	public	bool							_isSavedBattle;
	
	public BattleMissionBattleUiData
	(
		BattleKaizinCardDeckData userBattleKaizinCardDeckData,
		BattleKaizinCardDeckData opponentBattleKaizinCardDeckData,
		List<ActionCvData> buffCvDataList,
		int missionId,
		int missionLv,
		float	allOutAttackValue,
		bool receivedRaidPush,
		List<BattleKaizinCardDeckData> opponentDeckDataList,
		int curRoundIndex,
		int maxRoundCount,
		BattleMissionState		battleMissionState,
		bool				isSavedBattle = false
		) : base( BattleType.BattleMissionBattle, userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, allOutAttackValue )
	{
		_missionId							= missionId;
		_missionLv							= missionLv;
		_receivedRaidPush					= receivedRaidPush;
		_curRoundIndex						= curRoundIndex;
		_maxRoundCount						= maxRoundCount;
		_battleMissionState					= battleMissionState;
		
		// Copies the caller's list, so later changes to that list do not alter the rounds stored
		// here; a null argument makes AddRange throw.
		_opponentBattleKaizinCardDeckDataList	= new List<BattleKaizinCardDeckData>();
		_opponentBattleKaizinCardDeckDataList.AddRange( opponentDeckDataList );
		
		_isSavedBattle							= isSavedBattle;
		// The slot machine control mode is not a constructor argument; it is always reloaded from
		// the saved auto-mode setting.
		_controlType							= SaveMgr.LoadAutoMode();
	}
	
	/// <summary>
	/// The only way to change the raid push flag after construction; the scene controller calls it
	/// with true when a push event arrives.
	/// </summary>
	public void UpdateRecivedRaidPush( bool receivedRaidPush )
	{
		_receivedRaidPush	= receivedRaidPush;
	}
}
