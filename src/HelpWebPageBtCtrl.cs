/*
 * On click, opens the web page for the inherited _helpWebPageId.
 */
using UnityEngine;

public class HelpWebPageBtCtrl : WebPageBtCtrl
{
	void OnClick()
	{
		OpenWebPage(_helpWebPageId);
	}
}
