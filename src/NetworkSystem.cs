using UnityEngine;

/// <summary>
/// The object on which the server requests' coroutines run (ClientResource). The scene's
/// NetworkSystem object is kept across scene loads by Init; without one, a new object is made on
/// first use.
/// </summary>
public class NetworkSystem : MonoBehaviour
{
	private static NetworkSystem _instance;

	public static NetworkSystem instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("NetworkSystem").AddComponent<NetworkSystem>();
			}
			return _instance;
		}
	}

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
		}
	}

	/// <summary>
	/// Requests run on the given object from now on; those already sent finish where they started.
	/// </summary>
	public void Init(GameObject networkSystemBehavior)
	{
		NetworkSystem networkSystem = networkSystemBehavior.GetComponent<NetworkSystem>();
		if (networkSystem == null)
		{
			networkSystem = networkSystemBehavior.AddComponent<NetworkSystem>();
		}
		DontDestroyOnLoad(networkSystemBehavior);
		_instance = networkSystem;
	}
}
