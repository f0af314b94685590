// Replacement for the NGUI toolkit's UILabel: keeps the text that the game sets (and the colour and alpha through UIWidget); no rendering. As in the project's modified NGUI, a set text is handed to the NumberIconSizeController that registered itself.
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

public class UILabel : UIWidget
{
	// Set by NumberIconSizeController (a game class in another assembly, hence typed MonoBehaviour); its CheckAndChangeNumberIconSize(text)
	// is called on every text set, directly as the modified NGUI did (so also while it is inactive, unlike SendMessage).
	public MonoBehaviour mNumberIconSizeController;

	[SerializeField] string mText = "";

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			if (mNumberIconSizeController != null)
				CallNumberIconSizeController(value);
		}
	}

	void CallNumberIconSizeController(string newText)
	{
		MethodInfo m = mNumberIconSizeController.GetType().GetMethod("CheckAndChangeNumberIconSize", new[] { typeof(string) });
		if (m == null)
			return;
		try
		{
			m.Invoke(mNumberIconSizeController, new object[] { newText });
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}

	// Text extent in font-size units, estimated without a font: half a unit a narrow character, one a wide (CJK) one, one a line.
	public override Vector2 relativeSize
	{
		get
		{
			float width = 0f, line = 0f;
			int lines = 1;
			foreach (char c in mText)
			{
				if (c == '\n') { lines++; line = 0f; continue; }
				line += c >= 0x1100 ? 1f : 0.5f;
				if (line > width) width = line;
			}
			return new Vector2(width, lines);
		}
	}
}
