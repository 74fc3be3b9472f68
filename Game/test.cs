using UnityEngine;

public class test : MonoBehaviour {
	public Font fonts;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI() {
		GUIStyle a=new GUIStyle();
		GUI.color= Color.white;
		// Integer division: 1280 px wide gives size 5, and below 256 px it gives 0.
		a.fontSize=Screen.width/256;
		a.font=fonts;
		a.normal.textColor=Color.white;
		GUI.Label(new Rect(Screen.width/2 + Screen.width/3.45f,Screen.height/36,Screen.width/12,Screen.height/8), "Testing", a);
	
	}
}
