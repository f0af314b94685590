// Replacement for the NGUI toolkit's UIInput: keeps the typed text (cut to maxChars) and shows it on its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public int maxChars;

	string mText = "";

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			if (maxChars > 0 && mText.Length > maxChars)
				mText = mText.Substring(0, maxChars);
			if (label == null)
				label = GetComponentInChildren<UILabel>();
			if (label != null)
				label.text = mText;
		}
	}
}
