/*
 * Times the current lap, keeps a best-lap time, and draws both as an on-screen HUD over background
 * textures. Update reads the lap number from PlayerPosition.lapCount and acts when the static
 * lapCountIncrement flag is raised outside this class. It stores the finished lap, restarts the
 * timer and clears the flag. OnGUI then formats elapsedTime and bestLapTime as
 * minutes:seconds:hundredths.
 */
using UnityEngine;

public class HUDScript : MonoBehaviour {

	/// <summary>
	/// Static copy of the lap time recorded when lapCount is 2, so other classes can read it
	/// without an instance.
	/// </summary>
	public static float timeTaken;

	public GUISkin newSkin;
	public int lapCount = 1;

	public float startTime;
	public float elapsedTime;

	public float previousLapTime;
	public float bestLapTime;

	public static bool lapCountIncrement;

	public Texture posTex;
	public Texture posTex2;

	public Texture time;
	public Texture bestTime;
	public Texture speed;

	public GUIStyle style;
	public Font font;


	public void Start () {
		startTime = Time.time;
	}
	
	public void Update () {

		elapsedTime = Time.time - startTime;

		lapCount = PlayerPosition.lapCount;

		if (lapCountIncrement) // records lap time and restarts timer upon completion of lap
		{
			previousLapTime = elapsedTime;
			startTime = Time.time;

			// At lap 2 the larger value is kept, so with bestLapTime at its default 0 the first
			// finished lap becomes the best. Later laps replace it only when faster.
			if (lapCount == 2)
			{
				if (previousLapTime > bestLapTime)
				{ bestLapTime = previousLapTime; timeTaken = previousLapTime;}
					
			}
		
			else
			{
				if (previousLapTime < bestLapTime) 
					bestLapTime = previousLapTime;
			}

			// Clearing the flag stops the next frame from recording the same lap again.
			lapCountIncrement = false;
		}
	}

	public void OnGUI () {

		// gets ms value
		int ms = (int)(Mathf.Floor(elapsedTime * 100) % 100);

		// gets seconds
		int seconds = (int)Mathf.Floor(elapsedTime);

		// converts seconds to minutes
		int minutes = seconds / 60;

		// formats seconds 
		seconds %= 60;


		// GUI TEXTURES

		if (newSkin != null) GUI.skin = newSkin;
		GUI.color = Color.white;
		// Each label texture is followed by a posTex2 strip just below it, and the time labels in
		// OnGUI are drawn over those strips.
		GUI.DrawTexture(new Rect(0, Screen.height/8, Screen.width/8,Screen.height/18), time);
		GUI.DrawTexture(new Rect(0, Screen.height/5.6f, Screen.width/8,Screen.height/18), posTex2);

		GUI.DrawTexture(new Rect(0, Screen.height/4.15f, Screen.width/8,Screen.height/18), bestTime);
		GUI.DrawTexture(new Rect(0, Screen.height/3.4f, Screen.width/8,Screen.height/18), posTex2);

		GUI.DrawTexture(new Rect(0, Screen.height/2.8f, Screen.width/8,Screen.height/18), speed);
		GUI.DrawTexture(new Rect(0, Screen.height/2.45f, Screen.width/8,Screen.height/18), posTex2);



		// GUI TEXT ELEMENTS

		GUI.skin.font = font;
		style.font = font;
		style.normal.textColor = Color.white;
		// Font size scales with screen width; for example, 960 px gives 20.
		style.fontSize = Screen.width/48;


		int bestMs = (int)(Mathf.Floor(bestLapTime * 100) % 100);

		// gets seconds
		int bestSeconds = (int)Mathf.Floor(bestLapTime);
		
		// converts seconds to minutes
		int bestMinutes = bestSeconds / 60;
		
		// formats seconds 
		bestSeconds %= 60;

		// Fields are not zero-padded. For example, 75.678 s gives ms 67, seconds 75, minutes 1,
		// and shows "1:15:67".
		GUI.Label(new Rect(Screen.width/36, Screen.height/5.55f, Screen.width/7.6f, Screen.height/18), minutes+":"+seconds+":"+ms,style);
		GUI.Label(new Rect(Screen.width/36, Screen.height/3.35f, Screen.width/8, Screen.height/18), bestMinutes+":"+bestSeconds+":"+bestMs,style);
	
	}
}
