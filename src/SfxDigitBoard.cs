using UnityEngine;

/// <summary>
/// A number drawn in the effects' digit sprites. The digit art is not shipped, so the number is
/// kept on _numberLb, the label that stands for the digits. A winding counts the number shown
/// toward its target over a time, from 0 or (startFromZero off) from the number shown; with
/// windingMode off a number is shown at once, and a winding under way stops.
/// </summary>
public class SfxDigitBoard : MonoBehaviour
{
	public UILabel _numberLb = null;

	public bool windingMode = true;

	public Color color
	{
		get { return _numberLb.color; }
		set { _numberLb.color = value; }
	}
	public bool startFromZero = true;

	private long _number = 0;
	private long _from = 0;
	private long _target = 0;
	private float _windingTime = 0f;
	private float _elapsedTime = 0f;

	public bool isEndWinding
	{
		get { return !windingMode || _number == _target; }
	}

	public void SetNumber(long number)
	{
		_number = number;
		_target = number;
		_numberLb.text = number.ToString();
	}

	public void SetNumberWinding(long number, float windingTime)
	{
		if (!windingMode)
		{
			SetNumber(number);
			return;
		}
		_from = startFromZero ? 0 : _number;
		_target = number;
		_windingTime = windingTime;
		_elapsedTime = 0f;
		_number = _from;
		_numberLb.text = _number.ToString();
	}

	// One step a stepTime, but no longer than maxTime in all
	public void SetNumberWindingSmart(long number, float stepTime, float maxTime)
	{
		long from = startFromZero ? 0 : _number;
		SetNumberWinding(number, Mathf.Min(Mathf.Abs(number - from) * stepTime, maxTime));
	}

	void Update()
	{
		if (isEndWinding)
		{
			return;
		}
		_elapsedTime += Time.deltaTime;
		float rate = (_windingTime > 0f) ? Mathf.Min(_elapsedTime / _windingTime, 1f) : 1f;
		_number = _from + (long)((_target - _from) * (double)rate);
		_numberLb.text = _number.ToString();
	}
}
