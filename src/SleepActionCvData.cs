/// <summary>
/// A sleep as the view shows it, with the healed deck's guts.
/// </summary>
public class SleepActionCvData : AttackActionCvData
{
	public SleepActionCvData(SleepAction sleepAction, int damage, int guts, int recoveredDeckGuts)
		: base(sleepAction, damage, guts)
	{
		_recoveredDeckGuts = recoveredDeckGuts;
	}

	public int _recoveredDeckGuts { get; private set; }
}
