using UnityEngine;

/// <summary>
/// A number drawn in the effects' digit sprites. The digit art is not shipped, so the number is
/// kept on _numberLb, the label that stands for the digits.
/// </summary>
public class SfxDigitBoard : MonoBehaviour
{
	public UILabel _numberLb = null;

	public void SetNumber(int number)
	{
		_numberLb.text = number.ToString();
	}
}
