// Stand-in for the Facebook SDK for Unity: called when the SDK's dialogs hide or show the game.
namespace Facebook
{
	public delegate void HideUnityDelegate(bool isGameShown);
}
