/// <summary>
/// The regional servers, numbered as the nation index that is saved and sent (0 is the world server).
/// </summary>
public enum NationType_Def
{
	GlobalAndroid = 0,
	Korea = 1,
	Japan = 2,
	TaiWan = 3,
}
