/// <summary>
/// The postfix of the art that differs by language (a banner's text): "_kr", "_jp", ...
/// </summary>
public class ResPostFixDbMgr
{
	public static string GetPostFix(CommonDefine.LangType langType)
	{
		switch(langType) {
		case CommonDefine.LangType.Kor: return "_kr";
		case CommonDefine.LangType.Jpn: return "_jp";
		case CommonDefine.LangType.Tcn: return "_tw";
		case CommonDefine.LangType.Scn: return "_cn";
		case CommonDefine.LangType.Ger: return "_de";
		default: return "_en";
		}
	}
}
