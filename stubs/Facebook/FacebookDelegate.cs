// Stand-in for the Facebook SDK for Unity: receives the result of a call such as FB.Login.
namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);
}
