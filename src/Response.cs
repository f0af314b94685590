/// <summary>
/// A server reply: the body as text (JSON).
/// </summary>
public class Response
{
	public string recvString;

	public Response(string recvString)
	{
		this.recvString = recvString;
	}
}
