// Stand-in for the Facebook SDK for Unity: called when FB.Init has finished.
namespace Facebook
{
	public delegate void InitDelegate();
}
