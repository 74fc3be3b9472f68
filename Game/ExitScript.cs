/*
 * Draws a pause button in the bottom-right corner unless reset.gamePaused is set, and a click sets
 * pause.pausePressed.
 */
using UnityEngine;

[System.Serializable]
public class ExitScript : MonoBehaviour {

	public Texture pauseTex;
	public static bool pausePressed=false;
	public GUISkin newSkin;
	
		// Use this for initialization
	public virtual void Start () {
	
	}
	

	public virtual void OnGUI ()
	{
		if(newSkin != null)
			GUI.skin = newSkin;
		GUI.color = Color.white;
	
		// A 90-pixel texture gives a 50-pixel button placed 50 pixels above the bottom edge.
		if (!reset.gamePaused && GUI.Button (new Rect(Screen.width-pauseTex.width/1.8f,Screen.height-pauseTex.height/1.8f-50,(pauseTex.width/1.8f),(pauseTex.height/1.8f)), pauseTex, ""))
			pause.pausePressed = true;
		
	}
}
