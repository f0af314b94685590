using System;

/// <summary>
/// Percent and ratio conversions: the tables hold percents, the rules use ratios.
/// </summary>
public static class RbMath
{
	// 25 gives 0.25.
	public static float GetRatio(int percent)
	{
		return percent / 100f;
	}

	// 0.25 gives 25.
	public static int GetPercent(float ratio)
	{
		return (int)Math.Round(ratio * 100f);
	}
}
