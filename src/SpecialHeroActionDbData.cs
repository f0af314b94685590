/// <summary>
/// An enemy AI's special attack: its multiplier and attack kind.
/// </summary>
public class SpecialHeroActionDbData : HeroActionDbData
{
	public float _damageMul { get { return damageMul; } }
	public int _attackTypeDbId { get { return attackTypeDbId; } }
}
