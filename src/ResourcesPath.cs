/// <summary>
/// Where the game's resources sit under Resources (or in the bundles, by bare name).
/// </summary>
public static class ResourcesPath
{
	private const string DATA_PATH = "Data/";

	// The data tables: GetDataPath("ClientViewConstData") is "Data/ClientViewConstData".
	public static string GetDataPath(string name)
	{
		return DATA_PATH + name;
	}
}
