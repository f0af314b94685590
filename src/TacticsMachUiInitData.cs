// 戦術マシン固有の初期化データ
public class TacticsMachUiInitData : IUiInitData
{
	public BattleUiCtrl _battleUiCtrl { get; private set; }
	
	/// <summary>
	/// TacticsMachUiCtrl.Init casts its init data to this type and takes the battle controller from
	/// it.
	/// </summary>
	public TacticsMachUiInitData( BattleUiCtrl battleUiCtrl )
	{
		_battleUiCtrl		= battleUiCtrl;
	}
}
