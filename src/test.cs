using UnityEngine;

/// <summary>
/// Has no behaviour.
/// </summary>
public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
