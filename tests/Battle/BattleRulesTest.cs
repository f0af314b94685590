using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The battle rules that the client computes, on decks built from the shipped tables: damage, buffs,
// type resistance, evade and counter, sleep healing, search coin, the all-out attack, the enemy AI,
// skills, row rotation, and the win or loss
[Collection("Engine")]
public class BattleRulesTest
{
	// Slot pattern rows (Resources/Data/TacticsMachSlotPatternDb.json)
	const int Indivisual = 1, TwoSpecial = 4, TwoSearch = 6, TwoSleep = 8, TwoProvoke = 10;
	// Cards (KaizinCardDb): 11000001 atk 30 guts 25 Super; 11000002 atk 35 guts 20 Mechanic, Special buff 0.05;
	// 12000002 atk 55 guts 70 Super; 16000001 atk 70 with skill 1; 16000002 atk 65 with skill 2
	// Enemies (EnemyDb): 90000001 atk 20 guts 120 AI 1; 90000002 atk 40 guts 400 AI 2 (a Hero)

	class RulesBattleScene : BattleScene
	{
		public RulesBattleScene(ClientLogic clientLogic) : base(clientLogic, SceneId.AcdBattleScene)
		{
			_battleRewardData = new BattleRewardData();
		}
	}

	static RulesBattleScene NewScene(KaizinType playerType = KaizinType.None, int battleEnergy = 0, int offense = 10, int defense = 0)
	{
		UnityEngine.Resources.Root = Path.Combine(AppContext.BaseDirectory, "Resources");
		ClientLogic clientLogic = new ClientLogic();
		ClCvCommonInterface.Instance._clCtrl._clientLogic = clientLogic;
		clientLogic._player.UpdateBattleStatus(playerType, battleEnergy, offense, defense);
		return new RulesBattleScene(clientLogic);
	}

	static List<BattleKaizinCardData> Cards(params int[] ids)
	{
		return ids.Select((id, i) => new BattleKaizinCardData(new KaizinCardData(ActorType.User, OpponentType.Enemy, i, id, i, 1f), 1)).ToList();
	}

	static List<BattleKaizinCardData> Enemies(float lv, params int[] ids)
	{
		return ids.Select((id, i) => new BattleKaizinCardData(new KaizinCardData(ActorType.Opponent, OpponentType.Enemy, i, id, i, lv), 1)).ToList();
	}

	static RulesBattleScene Battle(int[] userCards, int[] enemies, KaizinType playerType = KaizinType.None, int battleEnergy = 0, int offense = 10, int defense = 0, bool boss = false, float enemyLv = 1f)
	{
		RulesBattleScene scene = NewScene(playerType, battleEnergy, offense, defense);
		List<ActionCvData> buffs = new List<ActionCvData>();
		scene._battleData = new BattleData(BattleType.AcdBattle, Cards(userCards), OpponentType.Enemy, Enemies(enemyLv, enemies));
		scene._userKaizinCardDeck = new BattlerKaizinCardDeck(scene);
		scene._userKaizinCardDeck.Init(Cards(userCards), ref buffs);
		scene._opponentKaizinCardDeck = boss ? (OpponentKaizinCardDeck)new BossKaizinCardDeck(scene) : new EnemyKaizinCardDeck(scene);
		scene._opponentKaizinCardDeck.Init(Enemies(enemyLv, enemies), ref buffs);
		return scene;
	}

	static int Damage(Action action)
	{
		return ((AttackAction)action).GetTotalDamage();
	}

	// Damage: floor((atk + offense) x multiplier); the Special buff adds to the multiplier; type resistance
	// takes its share off the cards of its type only
	[Fact]
	public void DamageFollowsTheMultiplierTheBuffAndTheTypeResistance()
	{
		Assert.Equal(40, Damage(Battle(new[] { 11000001 }, new[] { 90000001 })._userKaizinCardDeck.MakeAction(Indivisual)));
		Assert.Equal(69, Damage(Battle(new[] { 11000002 }, new[] { 90000001 })._userKaizinCardDeck.MakeAction(TwoSpecial)));

		RulesBattleScene scene = Battle(new[] { 11000001, 11000002 }, new[] { 90000001 });
		scene._userKaizinCardDeck.InitBattleMissionConditionDamageAdjust(new BattleMissionConditionDamageAdjust(0.25f, KaizinType.Super));
		// the Super card's 40 becomes 30, the Mechanic card's 45 stays
		Assert.Equal(30 + 45, Damage(scene._userKaizinCardDeck.MakeAction(Indivisual)));

		scene = Battle(new[] { 11000001 }, new[] { 90000001 });
		scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(120 - 40, (int)scene._opponentKaizinCardDeck._curGuts);
		Assert.Equal(25 - 20, (int)scene._userKaizinCardDeck._curGuts);
		Assert.Equal(40, scene._maxDamage);
	}

	// Two cards of a type raise max guts by the deck buff ratio of the cards' guts, and on top of the defence;
	// of the player's own type they also raise each card's attack
	[Fact]
	public void DeckBuffsRaiseMaxGutsAndTheOwnTypesAttack()
	{
		RulesBattleScene scene = Battle(new[] { 11000001, 12000002 }, new[] { 90000001 }, KaizinType.Mechanic, defense: 5);
		Assert.Equal(95 + 5 + 9, scene._userKaizinCardDeck._maxGuts);
		Assert.Equal(new[] { 30, 55 }, scene._userKaizinCardDeck._deckKaizinCardList.Select(c => c.GetAtkPower()));

		scene = Battle(new[] { 11000001, 12000002 }, new[] { 90000001 }, KaizinType.Super, defense: 5);
		Assert.Equal(109, scene._userKaizinCardDeck._maxGuts);
		Assert.Equal(new[] { 33, 60 }, scene._userKaizinCardDeck._deckKaizinCardList.Select(c => c.GetAtkPower()));
	}

	// The provoke hits, evades the enemy's hit, and counters with the taken damage's share (0.5 for two)
	[Fact]
	public void TheProvokeEvadesAndCounters()
	{
		RulesBattleScene scene = Battle(new[] { 11000001 }, new[] { 90000001 }, defense: 75);
		List<ActionCvData> turn = scene.ProcessBattleTurn(TwoProvoke);

		Assert.Equal(100, (int)scene._userKaizinCardDeck._curGuts);
		Assert.Equal(new[] { typeof(EvadeActionCvData), typeof(AttackActionCvData), typeof(CounterAttackActionCvData) }, turn.Select(t => t.GetType()));
		// the evade: floor((30 + 10) x 0.5) = 20; the counter: floor(30 + 10 x 0.5) + floor(20 x 0.5) = 45
		Assert.Equal(new[] { 20, 0, 45 }, turn.Cast<AttackActionCvData>().Select(t => t._damage));
		Assert.Equal(120 - 65, (int)scene._opponentKaizinCardDeck._curGuts);

		// a card's Counter buff (16000003: 0.5) raises the counter's share: floor(floor(20 x 0.5) x 1.5) = 15
		scene = Battle(new[] { 16000003 }, new[] { 90000001 }, defense: 75);
		turn = scene.ProcessBattleTurn(TwoProvoke);
		Assert.Equal(floor(30 + 10 * 0.5) + 15, ((AttackActionCvData)turn[2])._damage);
	}

	static int floor(double value)
	{
		return (int)Math.Floor(value);
	}

	// Sleep heals the acting deck by its share of max guts; search steals the pattern's coin
	[Fact]
	public void SleepHealsAndSearchStealsCoin()
	{
		RulesBattleScene scene = Battle(new[] { 11000001 }, new[] { 90000001 }, defense: 75);
		scene._userKaizinCardDeck.ChangeCurGuts(-50);
		List<ActionCvData> turn = scene.ProcessBattleTurn(TwoSleep);
		SleepActionCvData sleep = Assert.IsType<SleepActionCvData>(turn[0]);
		Assert.Equal(60, sleep._recoveredDeckGuts);
		Assert.Equal(60 - 20, (int)scene._userKaizinCardDeck._curGuts);

		scene = Battle(new[] { 11000001 }, new[] { 90000001 }, defense: 75);
		scene.ProcessBattleTurn(TwoSearch);
		Assert.Equal(100L, (long)scene._battleRewardData._coin);
	}

	// The all-out attack waits for a full gauge (five turns) and a battle energy, which it spends; every
	// card hits with floor(atk) + offense and the row goes back to the first (the enemy at level 5 has 560 guts)
	[Fact]
	public void TheAllOutAttackNeedsTheGaugeAndBattleEnergy()
	{
		List<ActionCvData> cvList;
		RulesBattleScene scene = Battle(new[] { 11000001, 11000002, 12000002, 12000001 }, new[] { 90000002 }, battleEnergy: 0, offense: 0, defense: 2000, enemyLv: 5f);
		Assert.Equal(ClientErrorCode.NotUse, scene.ProcessAllOutAttack(out cvList));
		for (int i = 0; i < 5; i++)
			scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(1f, scene._allOutAttackValue);
		Assert.Equal(ClientErrorCode.NotEnoughBattleEnergy, scene.ProcessAllOutAttack(out cvList));

		scene = Battle(new[] { 11000001, 11000002, 12000002, 12000001 }, new[] { 90000002 }, battleEnergy: 3, offense: 0, defense: 2000, enemyLv: 5f);
		for (int i = 0; i < 5; i++)
			scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(560 - 480, (int)scene._opponentKaizinCardDeck._curGuts);
		Assert.Equal(1, scene._userKaizinCardDeck._curKzCardSetIndex);
		Assert.Equal(ClientErrorCode.NoError, scene.ProcessAllOutAttack(out cvList));
		AttackActionCvData allOut = Assert.IsType<AttackActionCvData>(Assert.Single(cvList));
		Assert.Equal(30 + 35 + 55 + 60, allOut._damage);
		Assert.Equal(0, (int)scene._opponentKaizinCardDeck._curGuts);
		Assert.Equal(BattleResultType.Win, scene._battleResult);
		Assert.Equal(2, scene._clientLogic._player._curBattleEnergy);
		Assert.Equal(1, scene._consumedBattleEnergy);
		Assert.Equal(0, scene._userKaizinCardDeck._curKzCardSetIndex);
		Assert.Equal(0f, scene._allOutAttackValue);
	}

	// The boss's AI draws by the turn's weights: AI 2 attacks on turns 1-2, specials (x2) on 3-4 and recovers from 5
	[Fact]
	public void TheEnemyAiDrawsByTurn()
	{
		RulesBattleScene scene = Battle(new[] { 11000001 }, new[] { 90000002 }, boss: true);
		List<Action> actions = Enumerable.Range(0, 5).Select(i => scene._opponentKaizinCardDeck.MakeAction()).ToList();
		Assert.Equal(new[] { typeof(AttackEnemyAction), typeof(AttackEnemyAction), typeof(SpecialBossAction), typeof(SpecialBossAction), typeof(RecoveryBossAction) }, actions.Select(a => a.GetType()));
		Assert.Equal(new[] { 40, 40, 80, 80, 20 }, actions.Select(Damage));

		Assert.IsType<AttackEnemyAction>(Battle(new[] { 11000001 }, new[] { 90000002 })._opponentKaizinCardDeck.MakeAction());
	}

	// Skill 1 fires when its card's deck is at half guts or below: +30 attack for its card, for two turns;
	// skill 2 fires on the two-sleep pattern and heals its deck by 10% of max guts
	[Fact]
	public void SkillsFireOnTheirConditionAndLastTheirTurns()
	{
		RulesBattleScene scene = Battle(new[] { 16000001 }, new[] { 90000002 }, offense: 0, defense: 940);
		List<ActionCvData> turn = scene.ProcessBattleTurn(Indivisual);
		Assert.DoesNotContain(turn, t => t is SkillActionCvData);
		Assert.Equal(70, ((AttackActionCvData)turn[0])._damage);

		scene._userKaizinCardDeck.ChangeCurGuts(-600);
		turn = scene.ProcessBattleTurn(Indivisual);
		VariationInAtkActionCvData skill = Assert.IsType<VariationInAtkActionCvData>(turn[0]);
		Assert.Equal("kaizin_skill_name_1", skill._skillAction._nameCapId);
		Assert.Equal(100, ((AttackActionCvData)turn[1])._damage);
		turn = scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(100, ((AttackActionCvData)turn[1])._damage);
		scene._userKaizinCardDeck.ChangeCurGuts(1000);
		turn = scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(70, ((AttackActionCvData)turn[0])._damage);

		scene = Battle(new[] { 16000002 }, new[] { 90000001 }, offense: 0, defense: 930);
		scene._userKaizinCardDeck.ChangeCurGuts(-500);
		turn = scene.ProcessBattleTurn(TwoSleep);
		VariationInHpActionCvData heal = Assert.IsType<VariationInHpActionCvData>(turn[0]);
		Assert.Equal(100, heal._amount);
		Assert.Equal(600, heal._guts);
	}

	// Rows of three rotate each turn and wrap around; the battle ends when a side has no guts left
	[Fact]
	public void RowsRotateAndTheBattleEndsInAWinOrALoss()
	{
		RulesBattleScene scene = Battle(new[] { 11000001, 11000002, 12000002, 12000001 }, new[] { 90000002 }, defense: 2000);
		Assert.Equal(2, scene._userKaizinCardDeck._battleKaizinCardSetList.Count);
		scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(1, scene._userKaizinCardDeck._curKzCardSetIndex);
		scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(0, scene._userKaizinCardDeck._curKzCardSetIndex);

		scene = Battle(new[] { 12000002 }, new[] { 90000001 }, offense: 100);
		scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(BattleResultType.Win, scene._battleResult);
		Assert.Empty(scene.ProcessBattleTurn(Indivisual));

		scene = Battle(new[] { 11000002 }, new[] { 90000002 }, offense: 0);
		scene.ProcessBattleTurn(Indivisual);
		Assert.Equal(BattleResultType.Lose, scene._battleResult);
	}
}
