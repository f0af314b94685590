using UnityEngine;

/// <summary>
/// A reply button of the community screen's message list: its row's index.
/// </summary>
public class CommunityReplyBtCtrl : MonoBehaviour
{
	public CommunitySceneUiCtrl _communitySceneUiCtrl;
	public int _index;

	void OnClick()
	{
		_communitySceneUiCtrl.HandleClickReplyBt(_index);
	}
}
