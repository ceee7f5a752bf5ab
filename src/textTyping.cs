using UnityEngine;
using options;
using UnityEngine.UI;

/// <summary>
/// No behaviour yet; attaching it has no effect at runtime.
/// </summary>
public class textTyping : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
