// Stand-in for the Facebook SDK for Unity (6.x, FB in the global namespace): no sign-in service is
// reached. Init completes at once. A login signs in as the user that the setting FB_USER_ID (an
// environment variable) names, and fails with an error result where it names none. Nothing is
// ever posted.
using System;
using Facebook;
using UnityEngine;

public static class FB
{
	// The setting that names the user a login signs in as
	public const string UserIdSetting = "FB_USER_ID";

	public static bool IsLoggedIn { get; private set; }

	// The signed-in user's id; empty while no one is signed in
	public static string UserId { get; private set; } = string.Empty;

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		Debug.Log("FB.Init");
		if (onInitComplete != null) onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback = null)
	{
		string userId = Environment.GetEnvironmentVariable(UserIdSetting);
		if (string.IsNullOrEmpty(userId))
		{
			Debug.Log("FB.Login: " + scope + " (no user: " + UserIdSetting + " names none)");
			if (callback != null) callback(new FBResult("the Facebook stand-in has no user to sign in as (" + UserIdSetting + ")"));
			return;
		}
		Debug.Log("FB.Login: " + scope + " as " + userId);
		IsLoggedIn = true;
		UserId = userId;
		if (callback != null) callback(new FBResult(null));
	}

	public static void Logout()
	{
		Debug.Log("FB.Logout");
		IsLoggedIn = false;
		UserId = string.Empty;
	}

	// Posts to the logged-in player's feed: the stand-in reaches no service, so nothing is posted
	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "",
		string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "",
		string actionLink = "", string reference = "")
	{
		Debug.Log("FB.Feed: " + link + " (the stand-in posts nothing)");
	}
}
