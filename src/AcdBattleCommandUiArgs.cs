/// <summary>
/// Carries the coin change from a retreat response to the command popup's close callback.
/// </summary>
public class AcdBattleCommandUiArgs : CommandUiArgs {

    public AcdBattleCommandUiArgs( long changedCoin ) {
        _changedCoin = changedCoin;
    }

    public long _changedCoin { get; private set; }
}
