namespace Entity
{
	/// <summary>
	/// The game content that a request is made from; sent to the server as an int.
	/// </summary>
	public enum ContentType
	{
		ScenarioMission,
		SecretMission,
		GuerrillaMission,
		DungeonMission,
		DNABattle,
	}
}
