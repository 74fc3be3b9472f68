using UnityEngine;

/// <summary>
/// Holds a font set in the Inspector; its callbacks are empty.
/// </summary>
public class hudvariables : MonoBehaviour {
	public Font font;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	void OnGUI() {
	}
}
