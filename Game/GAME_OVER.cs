/*
 * Shows the end-of-race screen. Start copies the finish time and ranking from static fields of
 * Lap2Script and HUDScript, and OnGUI redraws the screen on every GUI pass from those copies:
 * background, formatted time, messages, a Play Again button and two image buttons that open store
 * pages. After Play Again is pressed, isLoading stays true and each later pass draws only the
 * loading texture while the MainMenu scene loads.
 */
using UnityEngine;

public class GAME_OVER : MonoBehaviour {
	private int playerPosition;	
	public Texture backTexture;
	public GUISkin newSkin; 
	public GUISkin otherSkin; 
	private float playerTime;
	public Texture loadingScreen; 
	private bool isLoading;
	public Texture pocketChangeTexture;
	public Texture hyzapTexture;
	public Texture facebookTexture;
	
	#region ON ENABLE/ON DISABLE
	void OnEnable()
    {

    }
    void OnDisable()
    {

    }
	#endregion
	#region START
	/// <summary>
	/// The values are read once here, so the race scripts must have set their static fields before
	/// this scene starts.
	/// </summary>
	void Start () {
		playerPosition = Lap2Script.playerRanking;
		playerTime = HUDScript.timeTaken;
		isLoading = false;
	}
	#endregion
	
	#region UPDATE
	void Update () {
		
	}
	#endregion
	
	#region ONGUI
	void OnGUI () {
		if (newSkin != null)
		{
			GUI.skin = newSkin;
		}
		if(!isLoading)
		{
			GUI.DrawTexture( new Rect(0, 0, Screen.width, Screen.height), backTexture );
			// Splits the time into minutes, seconds and hundredths. For example, 125.678 gives
			// floor(12567.8) % 100 = 67 hundredths, 125 seconds, 2 minutes and 5 seconds. It shows
			// as 2:5:67 because the parts are not zero-padded.
			int hundreths = (int)Mathf.Floor(playerTime * 100) % 100;
			int seconds = (int)Mathf.Floor(playerTime);
			int minutes = seconds / 60;
			seconds %= 60;
			
			GUI.Label(new Rect(Screen.width/2 - 100, Screen.height/3 + 135, 200, 50), "Time:");
			GUI.Label(new Rect(Screen.width/2 - 40, Screen.height/3 + 135, 200, 50), minutes + ":" + seconds + ":" + hundreths);
			
			GUI.Label(new Rect(Screen.width/2 - 150, Screen.height/3 + 110, 375, 40), "You have completed the Race!");

			//Footer button
			if (GUI.Button(new Rect(Screen.width / 2 - 135, (Screen.height / (1.8f)) + 85, 200, 30), "Play Again"))
			{
				// isLoading is set before LoadLevel so that any remaining GUI passes during the
				// scene change fall into the else branch and show the loading texture.
				isLoading = true;
				Application.LoadLevel("MainMenu");
			}
			
			// The skin switch only affects GUI calls made after it, so the Congratulations label
			// uses otherSkin while the labels drawn above keep newSkin.
			if (otherSkin != null)
			{
				GUI.skin = otherSkin;
			}
			GUI.Label(new Rect(Screen.width/2 - 150, Screen.height/3 + 60, 375, 40), "Congratulations!!!");

			//Banner Ad
			///////LEFT/////////////
			if (GUI.Button (new Rect(Screen.width / 2 + 25, Screen.height - facebookTexture.height - 17, pocketChangeTexture.width / 1.2f, pocketChangeTexture.height ), pocketChangeTexture, "")) {
				Application.OpenURL ("http://play.google.com/store/apps/details?id=com.sollevan.cardriftrace");
			}
			/////////RIGHT///////////
			if (GUI.Button (new Rect(Screen.width / 2 + 45 + (facebookTexture.width * 1) - 13, Screen.height - facebookTexture.height - 15, hyzapTexture.width / 1.5f, hyzapTexture.height / 1.5f), hyzapTexture, "")) {
				Application.OpenURL ("https://play.google.com/store/search?q=sollevan&c=apps");
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height) , loadingScreen);
		}		
	}
	#endregion
}
