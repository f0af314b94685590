// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// One call that reached the stand-in activity
	public sealed class AndroidCall
	{
		public readonly string Target;
		public readonly string Method;
		public readonly object[] Args;

		internal AndroidCall(string target, string method, object[] args)
		{
			Target = target;
			Method = method;
			Args = args ?? new object[0];
		}

		public override string ToString() { return Method + "(" + string.Join(", ", Args.Select(a => a == null ? "null" : a.ToString())) + ")"; }
	}

	// Stand-in of the phone's Android activity, the host program that the game's Java calls reach
	// (UnityPlayer.currentActivity). Each call is logged and kept in Calls. Getters answer from this
	// machine; a call that does something on the phone (banners, mail, ...) only logs. The store
	// answers its init and its product details, and every purchase unpaid (ConfirmPaidPurchase).
	public static class AndroidActivity
	{
		const string Activity = "activity";

		static readonly List<AndroidCall> s_calls = new List<AndroidCall>();
		static readonly Dictionary<string, object> s_answers = new Dictionary<string, object>();

		// Every call made, in order
		public static IReadOnlyList<AndroidCall> Calls { get { return s_calls; } }

		// Answers to use instead of the defaults, by method name (tests)
		public static IDictionary<string, object> Answers { get { return s_answers; } }

		// The object named in setUnityListerner, to which the activity sends its callbacks
		public static string ListenerName { get; private set; }

		// The text that the game put on the phone's clipboard (ClipBoardCopy, or the clipboard service's setText)
		public static string Clipboard { get; private set; }

		// The store's callbacks: only the activity's own store handling sends them (Post), so a purchase stays unpaid
		static readonly HashSet<string> s_storeCallbacks = new HashSet<string> {
			"BillingSuccess", "BillingFail", "ShopInitSuccess", "ShopInitFail", "TstoreItemDetails", "TstoreIAPError", "GetBuyPrice",
		};

		// The phone's side of a callback that a test or the typed input asks for (a push, a pause, a resume, a gift):
		// sent to the listener at once, as the activity's UnitySendMessage does. The store's callbacks are refused (false).
		public static bool SendToGame(string method, string message)
		{
			if (s_storeCallbacks.Contains(method))
			{
				Debug.LogWarning("AndroidActivity: " + method + " is the store's answer; only a purchase sends it");
				return false;
			}
			UnitySendMessage(ListenerName ?? "AndroidToUnity", method, message);
			return true;
		}

		// The store's (Google Play's, T store's) products, by product id: title and price as the store shows them
		static readonly Dictionary<string, string[]> s_storeProducts = new Dictionary<string, string[]> {
			{ "ec_pack_100", new[] { "EC 100", "$0.99" } }, { "0910000001", new[] { "EC 100", "1,100 won" } },
			{ "ec_pack_550", new[] { "EC 550", "$4.99" } }, { "0910000002", new[] { "EC 550", "5,500 won" } },
			{ "ec_pack_1200", new[] { "EC 1200", "$9.99" } }, { "0910000003", new[] { "EC 1200", "11,000 won" } },
			{ "ec_pack_3000", new[] { "EC 3000", "$24.99" } }, { "0910000004", new[] { "EC 3000", "27,500 won" } },
			{ "ec_special_pack", new[] { "Special pack", "$14.99" } }, { "0910000005", new[] { "Special pack", "16,500 won" } },
			{ "ec_old_pack", new[] { "EC 250", "$2.99" } }, { "0910000006", new[] { "EC 250", "3,300 won" } },
		};

		// The products the game asked about (addSkuItemList, TstoreAddProductIdList): index -> product id
		static readonly SortedDictionary<int, string> s_skus = new SortedDictionary<int, string>();

		// The callbacks the activity sends, delivered on the next frame as the phone's UnitySendMessage does
		static readonly List<string[]> s_pending = new List<string[]>();

		// Every purchase is answered unpaid (BillingFail "EcNotCharge"). Only a test sets this: it takes the product id,
		// has the billing server confirm it, and returns the EC that the server confirms; the purchase is then answered
		// paid (BillingSuccess with that EC).
		public static Func<string, string> ConfirmPaidPurchase { get; set; }

		// The Java side's UnitySendMessage: a callback into the game
		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			Debug.Log("AndroidActivity -> " + objectName + "." + methodName + "(" + message + ")");
			GameObject target = GameObject.Find(objectName);
			if (target == null)
			{
				Debug.LogWarning("AndroidActivity: no object '" + objectName + "' for " + methodName);
				return;
			}
			target.SendMessage(methodName, message);
		}

		internal static object GetStatic(string className, string field, Type type)
		{
			if (className == "com.unity3d.player.UnityPlayer" && field == "currentActivity")
				return new AndroidJavaObject(Activity, true);
			Debug.Log("AndroidActivity: static " + className + "." + field);
			return Default(type);
		}

		internal static object Invoke(string target, string method, object[] args, Type returnType)
		{
			AndroidCall call = new AndroidCall(target, method, args);
			s_calls.Add(call);
			Debug.Log("AndroidActivity." + (target == Activity ? "" : target + ".") + call);

			object answer;
			if (s_answers.TryGetValue(method, out answer)) return Convert(answer, returnType);
			if (target == "clipboard" && method == "setText") Clipboard = call.Args.Length > 0 ? call.Args[0] as string : null;
			if (target != Activity) return Default(returnType);

			switch (method)
			{
				case "setUnityListerner":
					ListenerName = call.Args.Length > 0 ? call.Args[0] as string : null;
					break;
				case "getUUID":
				case "getUDID":
					return SystemInfo.deviceUniqueIdentifier;
				case "getLanguage":
					return Environment.GetEnvironmentVariable("GAME_LANGUAGE") ?? "en";
				case "getModelName":
					return "stand-in";
				// The game's own exit (the exit pop-up's confirm, the title's back key): the activity finishes, and the
				// program with it
				case "RalratiaActivityExit":
				case "GameExit":
					Application.Quit();
					break;
				case "GetAppVersion":
					return Environment.GetEnvironmentVariable("GAME_APP_VERSION") ?? "1.0.0";
				case "getPhoneNumber":
				case "getRegId":
				case "getRalratiaLiveID":
				case "getRalratiaLivePW":
					return string.Empty;
				case "addSkuItemList":
				case "TstoreAddProductIdList":
					s_skus[System.Convert.ToInt32(call.Args[0])] = call.Args[1] as string;
					break;
				case "GetItemDetail":
					return GetItemDetail();
				case "TstoreGetItemDetail":
					Post("TstoreItemDetails", GetItemDetail());
					break;
				case "ShopInit":
				case "TstoreShopInit":
					Post("ShopInitSuccess", string.Empty);
					break;
				case "BuyItem":
				case "TstoreBuyItem":
					Buy(call.Args.Length > 0 ? call.Args[0] as string : null);
					break;
				case "ClipBoardCopy":
					Clipboard = call.Args.Length > 0 ? call.Args[0] as string : null;
					break;
				case "getSystemService":
					return new AndroidJavaObject(call.Args.Length > 0 ? call.Args[0] as string : "service", true);
			}
			return Default(returnType);
		}

		// The store's details of the products asked about, as the game reads them (a JSON list of EcItemCvData); a
		// product the store does not sell is left out
		static string GetItemDetail()
		{
			List<string> items = new List<string>();
			foreach (KeyValuePair<int, string> sku in s_skus)
			{
				string[] product;
				if (sku.Value == null || !s_storeProducts.TryGetValue(sku.Value, out product)) continue;
				items.Add("{\"_title\":\"" + product[0] + "\",\"_desc\":\"" + product[0] + "\",\"_price\":\"" + product[1] + "\",\"_index\":" + sku.Key + "}");
			}
			return "[" + string.Join(",", items) + "]";
		}

		static void Buy(string productId)
		{
			if (productId == null || !s_storeProducts.ContainsKey(productId))
			{
				Post("BillingFail", "billingError");
				return;
			}
			if (ConfirmPaidPurchase == null)
			{
				Post("BillingFail", "EcNotCharge");
				return;
			}
			Post("BillingSuccess", ConfirmPaidPurchase(productId));
		}

		// A callback to the listener, sent on the next frame
		static void Post(string method, string message)
		{
			s_pending.Add(new[] { ListenerName ?? "AndroidToUnity", method, message });
		}

		// Sends the callbacks posted before this frame (PlayerLoop.Tick)
		internal static void RunPending()
		{
			if (s_pending.Count == 0) return;
			string[][] pending = s_pending.ToArray();
			s_pending.Clear();
			foreach (string[] p in pending) UnitySendMessage(p[0], p[1], p[2]);
		}

		static object Convert(object answer, Type type)
		{
			if (type == typeof(void) || answer == null || type.IsInstanceOfType(answer)) return answer;
			return System.Convert.ChangeType(answer, type);
		}

		static object Default(Type type)
		{
			return type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
		}

		internal static void Reset()
		{
			s_calls.Clear();
			s_answers.Clear();
			s_skus.Clear();
			s_pending.Clear();
			ConfirmPaidPurchase = null;
			ListenerName = null;
			Clipboard = null;
		}
	}
}
