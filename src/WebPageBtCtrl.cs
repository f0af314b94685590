using UnityEngine;

/// <summary>
/// Base for buttons that open a page of the WebPageUrlDb table in the game's web view.
/// </summary>
public class WebPageBtCtrl : MonoBehaviour
{
	// The WebPageUrlDb id of the page
	public int _helpWebPageId;

	protected void OpenWebPage(int webPageUrlDbId)
	{
		WebPageUrlDbData webPageUrlDbData = WebPageUrlDbMgr.Instance.GetWebPageUrlDbData(webPageUrlDbId);
		if (webPageUrlDbData == null)
		{
			return;
		}

		GameWebLauncher.Instance.OpenWeb(webPageUrlDbData.url);
	}
}
