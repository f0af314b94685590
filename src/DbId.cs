/// <summary>
/// The data tables, one JSON file each under Resources/Data, named after the id.
/// </summary>
public enum DbId
{
	CapDb,
	ResourcesDb,
	EnemyDb,
	MissionDb,
	PartsCardDb,
	ProductIdDb,
	AgitDb,
	CostumeDb,
	NormalItemDb,
	CountryDb,
	RewardTypeDb,
	TickerDb,
	TutorialRewardDb,
	KaizinCardDb,
	AideDb,
	AreaDb,
	DeckBuffDb,
	AiActionProbDb,
	HeroAiDb,
	KaizinSkillDb,
	TacticsMachSlotPatternDb,
	TacticsMachSlotPatternProbDb,
}
