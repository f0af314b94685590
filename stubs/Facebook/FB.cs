// Stand-in for the Facebook SDK for Unity (6.x, FB in the global namespace): no sign-in service is
// reached. Init completes at once, a login fails with an error result, so no one is ever logged in
// and nothing is posted.
using Facebook;
using UnityEngine;

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		Debug.Log("FB.Init");
		if (onInitComplete != null) onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback = null)
	{
		Debug.Log("FB.Login: " + scope);
		if (callback != null) callback(new FBResult("the Facebook stand-in has no sign-in service"));
	}

	public static void Logout()
	{
		Debug.Log("FB.Logout");
		IsLoggedIn = false;
	}

	// Posts to the logged-in player's feed: no one is, so nothing is posted
	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "",
		string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "",
		string actionLink = "", string reference = "")
	{
		Debug.Log("FB.Feed: " + link + " (not logged in, nothing posted)");
	}
}
