/// <summary>
/// An enemy AI's recovery: its multiplier and the share of max guts healed.
/// </summary>
public class RecoveryHeroActionDbData : HeroActionDbData
{
	public float _damageMul { get { return damageMul; } }
	public float _recoveryRatio { get { return recoveryRatio; } }
}
