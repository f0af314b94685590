/// <summary>
/// A number drawn in the digits of its kind (coins, costs...): the digits' art is not in this
/// program, so it shows as a label.
/// </summary>
public class NumberUiCtrl : UiCtrl
{
	public UILabel _numberLb = null;

	public void UpdateUi(int number, NumType numType, bool isActive, int depth)
	{
		_numberLb.text = number.ToString();
		NGUITools.SetActive(gameObject, isActive);
	}
}
