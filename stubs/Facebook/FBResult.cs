// Stand-in for the Facebook SDK for Unity: the result of a call; Error is null on success.
public class FBResult
{
	public FBResult(string error)
	{
		Error = error;
	}

	public string Error { get; private set; }
}
