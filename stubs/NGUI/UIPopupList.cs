// Replacement for the NGUI toolkit's UIPopupList: keeps the selected item, shows it on textLabel and sends functionName (OnSelectionChange) with it to eventReceiver when it changes.
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	public UILabel textLabel;

	string mSelectedItem;

	public string selection
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem == value)
				return;
			mSelectedItem = value;
			if (textLabel != null)
				textLabel.text = value;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, mSelectedItem, SendMessageOptions.DontRequireReceiver);
		}
	}
}
