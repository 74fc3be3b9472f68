/*
 * Runs the main menu as a small page state machine: currentPage picks which drawing method OnGUI
 * calls on each GUI pass, and buttons inside those methods change it. The Main page loads the car
 * selection scene, opens the settings, help, credits and more-games pages, or quits. Every other
 * page is drawn inside a GUILayout area opened by BeginPage and closed by EndPage, which also adds
 * the back button to Main. OnEnable and several page changes request a Chartboost interstitial.
 * After rendering, an FPS history sized to the screen width can be drawn as GL lines.
 */
using UnityEngine;

public class MAIN_MENU : MonoBehaviour {
	public GUISkin skin, otherSkin, creditSkin;
	private enum Page { None, Main, Options, Credits, HelpPage, ExitGame, MoreGames}
	public Texture mPlay, mSettings, mCredits, mShop, mHelp, mExit, mBack;
	public Texture mCreditsPage, mHelpPage;
	/// <summary>
	/// Material for the FPS graph lines. OnPostRender draws nothing while it is unset.
	/// </summary>
	private Material mat;
	private int tris, verts;
	/// <summary>
	/// Z value given to every graph vertex in OnPostRender.
	/// </summary>
	private float glDepth = -0.5f;
	private float savedTimeScale;
	private bool showfps, showtris, showverts, showfpsgraph;
	private float startTime = 0.1f;
	private GameObject start;
	private Color lowFpsColor = Color.red;
	private Color highFpsColor = Color.green;
	public int lowFPS = 30;
	public int highFPS = 50;
	private string url = string.Empty;
	public Texture[] creditIcons;
	private Color statColor = Color.yellow;
	public Texture backgroundTexture;
	public Texture pocketChangeTexture;
	public Texture goProTexture;
	private Page currentPage;
	private string[] credits = {"A Sollevan Production","Programming by ..................", "Design by ........................", "Copyright (c) 2012-2013 Sollevan,Kolkata"};
	private string[] controlTex = {"UP Arrow: For Throttle.","DOWN Arrow: For decelerate.","LEFT Arrow: For left turn.","RIGHT Arrow: For right turn.", "SPACE : For Handbrake."};
	/// <summary>
	/// Holds one sample per pixel column, sized in Start. After each ScrollFPS, index 0 is the
	/// oldest sample and the last index is the newest.
	/// </summary>
	private int[] fpsArray;
	private float fps;
	public Texture loadingScreen;
	private bool isLoading;
	private bool showAd;
	private int adCounter;
	public Texture2D vicGames;
	public Texture2D vicGamesBG;
	public Texture2D vicMoreGamesButton;
	public Texture2D[] moreGameIcons;
	
	//TOOLBAR
	private string[] toolbarStrings = new string[] {"Audio", "Graphics", "System" };
	/// <summary>
	/// The selected tab index: 0 is Audio, 1 is Graphics and 2 is System, following the order of
	/// toolbarStrings.
	/// </summary>
	private int toolbarInt = 0;
	
	public Texture facebookTexture;
	public Texture twitterTexture;
	public Texture hyzapTexture;
	public Texture helpTexture;

	
	#region AWAKE
	
	static float volume = 0;
	
	#endregion
	
	#region ON ENABLE/ON DISABLE
	void Awake()
	{
	}
	
	void OnEnable()
    {
         // Caches an interstitial for the default location and then asks to show it, each time
         // this component is enabled.
         ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
         ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }
    void OnDisable()
    {
    }

	#endregion
	
	#region START
	void Start () {
		// The array length is fixed from Screen.width at this moment, so a later resolution change
		// leaves the graph at the old width.
		fpsArray = new int[Screen.width];
		currentPage = Page.Main;
		isLoading = false;
		showAd = false;
		adCounter = 0;
	}
	#endregion
	
	#region UPDATE
	/// <summary>
	/// While showAd is false the counter rises by one, and on reaching 1 showAd is set and the
	/// counter reset. This flips showAd to true on the first frame that isn't an Escape key
	/// release, and after that neither value changes.
	/// </summary>
	void Update () {
		if(Input.GetKeyUp (KeyCode.Escape))
		{
			return;
		}
		
		if(!showAd)
		{
			adCounter ++;
		}
		if(adCounter == 1 && !showAd)
		{
			showAd = true;
			adCounter = 0;
		}
		
	}
	#endregion
	
	#region ONPOSTRENDER
	void OnPostRender () {

		// The graph is drawn only when showfpsgraph is set and mat refers to a live material. Each
		// material pass redraws the same vertex list.
		if (showfpsgraph && mat && mat != null)
		{
			GL.PushMatrix();
			// The pixel matrix makes vertex x and y screen pixels, so sample x sits at column x
			// and its height in pixels equals the stored FPS value.
			GL.LoadPixelMatrix();
			for (int i = 0; i < mat.passCount; ++i)
			{
				mat.SetPass(i);
				// In LINES mode the vertices are taken in pairs, and each pair forms one segment.
				GL.Begin(GL.LINES);
				for (int x = 0; x < fpsArray.Length; ++x)
				{
					GL.Vertex3(x, fpsArray[x], glDepth);
				}
				GL.End();
			}
			GL.PopMatrix();
			// Scrolling after the draw means this frame shows the history before the newest sample
			// is appended.
			ScrollFPS();
		}
	}
	#endregion
	
	#region SCROLLFPS
	/// <summary>
	/// Shifts every sample one slot left, dropping index 0, then writes fps into the last slot only
	/// when it is below 1000. Otherwise the last slot keeps the copy of its old value left by the
	/// shift. For example, [30,45,60] with fps 58 becomes [45,60,58], and with fps 1200 it becomes
	/// [45,60,60].
	/// </summary>
	void ScrollFPS() {
		for (int i = 1; i < fpsArray.Length; ++i)
		{
			fpsArray[i - 1] = fpsArray[i];
		}
	
		if (fps < 1000)
		{
			fpsArray[fpsArray.Length - 1] = (int)fps;
		}
	}
	#endregion
	
	#region IS BROWSER
	static bool IsBrowser()
	{
		// True only on the Windows or macOS web player platforms.
		return (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer);
	}
	#endregion
	#region ONGUI
	void OnGUI () {
		
		// The background is drawn before the skin and loading checks, so it lies under the loading
		// texture as well as under every page.
		GUI.DrawTexture( new Rect(0, 0, Screen.width, Screen.height), backgroundTexture );
		if (skin != null)
		{
			GUI.skin = skin;
		}
		if(!isLoading)
		{
			// Tints all following GUI drawing in this pass, page textures included, with
			// statColor.
			GUI.color = statColor;
			// Page.None and Page.ExitGame have no case, so with either value only the background
			// is drawn.
			switch (currentPage)
			{
				case Page.Main:
					StartGame();
					break;
				case Page.Options:
					ShowSettings();
					break;
				case Page.Credits:
					ShowCredits();
					break;
				case Page.HelpPage:
					ShowHelp();
					break;
				case Page.MoreGames:
					ShowMoreGames();
					break;
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height) , loadingScreen);
		}
	}
	#endregion
	#region START GAME
	void StartGame()
	{
		GUI.DrawTexture( new Rect(15, Screen.height - goProTexture.height + 5, goProTexture.width / 1.2f, goProTexture.height / 1.2f), goProTexture );
		
		// Button rectangles are fractions of the screen size so the layout scales. For example, at
		// 1280x720 the Play button sits at x 106 (integer division) and y about 343, and is about
		// 474x72.
		if (GUI.Button(new Rect(Screen.width / 12, Screen.height / (2.1f), Screen.width / (2.7f), Screen.height / (10f)), mPlay, ""))
		{
			// Setting isLoading before LoadLevel makes the remaining GUI passes during the scene
			// change show only the loading texture.
			isLoading = true;
			Application.LoadLevel("CarSelect");
		}
		
		if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 6), Screen.height / (2.1f), Screen.width / (2.7f), Screen.height / (10f)), mSettings, ""))
		{
			// Settings, Help, Credits and the back button each request an interstitial before
			// changing page. The more-games button below changes page without one.
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			currentPage = Page.Options;
		}
		
		if (GUI.Button(new Rect(Screen.width / (4.25f), Screen.height / (1.7f), Screen.width / (2.7f), Screen.height / (10f)), helpTexture, ""))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			currentPage = Page.HelpPage;
		}
		
		if (GUI.Button(new Rect(Screen.width /48, Screen.height / (1.45f), Screen.width / (2.7f), Screen.height / (10f)), mCredits, ""))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			currentPage = Page.Credits;

		}
		
		if (GUI.Button(new Rect((Screen.width /3) + (Screen.width /9), Screen.height / (1.45f), Screen.width / (2.7f), Screen.height / (10f)), mExit, ""))
		{
			Application.Quit();
		}

		//Banner Ad
		///////RIGHT/////////////
		if (GUI.Button (new Rect(Screen.width / 2 + 45 + (facebookTexture.width * 5) - 50, Screen.height - facebookTexture.height - 10, hyzapTexture.width / 1.5f, hyzapTexture.height / 1.5f), hyzapTexture, "")) {
		}
		
		if (GUI.Button (new Rect(Screen.width / 2 + 45 + facebookTexture.width - 13, Screen.height - facebookTexture.height - 5, vicGames.width / 1.5f, vicGames.height / 1.5f), vicGames, "")) {
			currentPage = Page.MoreGames;
		}

	}
	#endregion
	#region SHOW SETTINGS
	void ShowSettings()
	{
		if (otherSkin != null)
		{
			GUI.skin = otherSkin;
		}
		// A 400x400 area on 1280x720 is placed at x 440 and y (720-400)/5+75 = 139.
		BeginPage(400, 400);

		// Toolbar
		toolbarInt = GUILayout.Toolbar (toolbarInt, toolbarStrings);
		// Any index outside 0 to 2 draws nothing under the tab bar.
		switch(toolbarInt)
		{
			case 0:
			VolumeControl();
			break;
			
			case 1:
			Qualities();
			QualityControl();
			break;
			
			case 2:
			ShowDevice();
			break;
		}
		// Restores the main skin before EndPage, so the back button uses it even after
		// VolumeControl or QualityControl switched skins.
		GUI.skin = skin;
		EndPage();
	}
	#endregion
	#region SHOW MORE GAMES
	void ShowMoreGames()
	{
		// A height of Screen.height + 375 makes BeginPage place the area at x 0 and y (-375)/5+75
		// = 0. Coordinates inside the area therefore match screen coordinates.
		BeginPage(Screen.width, Screen.height + 375);
		GUI.DrawTexture( new Rect(0, 0, Screen.width, Screen.height), vicGamesBG );
		//////////////// ICON 1 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width /6) - moreGameIcons[0].width / 2, (Screen.height / 3.75f) - moreGameIcons[0].height / 2, moreGameIcons[0].width, moreGameIcons[0].height), moreGameIcons[0], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.carracing");
		}
		//////////////// ICON 2 ///////////////////////
		if (GUI.Button (new Rect((Screen.width / 3) - moreGameIcons[1].width / 2, (Screen.height / 3.75f) - moreGameIcons[1].height / 2, moreGameIcons[1].width, moreGameIcons[1].height), moreGameIcons[1], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.nacar");
		}
		//////////////// ICON 3 ///////////////////////
		if (GUI.Button (new Rect((Screen.width / 2) - moreGameIcons[2].width / 2, (Screen.height / 3.75f) - moreGameIcons[2].height / 2, moreGameIcons[2].width, moreGameIcons[2].height), moreGameIcons[2], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.sukhudukhu");
		}
		//////////////// ICON 4 ///////////////////////
		if (GUI.Button (new Rect((Screen.width / 1.5f) - moreGameIcons[3].width / 2, (Screen.height / 3.75f) - moreGameIcons[3].height / 2, moreGameIcons[3].width, moreGameIcons[3].height), moreGameIcons[3], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.racingcargame");
		}
		//////////////// ICON 5 ///////////////////////
		if (GUI.Button (new Rect((Screen.width / 1.2f) - moreGameIcons[4].width / 2, (Screen.height / 3.75f) - moreGameIcons[4].height / 2, moreGameIcons[4].width, moreGameIcons[4].height), moreGameIcons[4], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.puzzlegame");
		}
		//////////////// ICON 6 ///////////////////////
		if (GUI.Button (new Rect((Screen.width /6) - moreGameIcons[5].width / 2, (Screen.height / 2.15f) - moreGameIcons[5].height / 2, moreGameIcons[5].width, moreGameIcons[5].height), moreGameIcons[5], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.morningwalk");
		}
		//////////////// ICON 7 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 3) - moreGameIcons[6].width / 2, (Screen.height / 2.15f) - moreGameIcons[6].height / 2, moreGameIcons[6].width, moreGameIcons[6].height), moreGameIcons[6], "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.bestcasualgame");
		}
		//////////////// ICON 8 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 2) - moreGameIcons[7].width / 2, (Screen.height / 2.15f) - moreGameIcons[7].height / 2, moreGameIcons[7].width, moreGameIcons[7].height), moreGameIcons[7], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.lalkamalneelkamal");
		}
		//////////////// ICON 9 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 1.5f) - moreGameIcons[8].width / 2, (Screen.height / 2.15f) - moreGameIcons[8].height / 2, moreGameIcons[8].width, moreGameIcons[8].height), moreGameIcons[8], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.jumpingjack");
		}
		//////////////// ICON 10 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 1.2f) - moreGameIcons[9].width / 2, (Screen.height / 2.15f) - moreGameIcons[9].height / 2, moreGameIcons[9].width, moreGameIcons[9].height), moreGameIcons[9], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.healthtips");
		}
		//////////////// ICON 11 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width /6) - moreGameIcons[10].width / 2, (Screen.height / 1.5f) - moreGameIcons[10].height / 2, moreGameIcons[10].width, moreGameIcons[10].height), moreGameIcons[10], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.fpsgame");
		}
		//////////////// ICON 12 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 3) - moreGameIcons[11].width / 2, (Screen.height / 1.5f) - moreGameIcons[11].height / 2, moreGameIcons[11].width, moreGameIcons[11].height), moreGameIcons[11], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.comics");
		}
		//////////////// ICON 13 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 2) - moreGameIcons[12].width / 2, (Screen.height / 1.5f) - moreGameIcons[12].height / 2, moreGameIcons[12].width, moreGameIcons[12].height), moreGameIcons[12], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.mymanager");
		}
		//////////////// ICON 14 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 1.5f) - moreGameIcons[13].width / 2, (Screen.height / 1.5f) - moreGameIcons[13].height / 2, moreGameIcons[13].width, moreGameIcons[13].height), moreGameIcons[13], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.birdactivity");
		}
		//////////////// ICON 15 ///////////////////////	
		if (GUI.Button (new Rect((Screen.width / 1.2f) - moreGameIcons[14].width / 2, (Screen.height / 1.5f) - moreGameIcons[14].height / 2, moreGameIcons[14].width, moreGameIcons[14].height), moreGameIcons[14], "")) {			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sollevan.yogatraining");
		}

		////////////ADD MORE/////////////
		if (GUI.Button (new Rect((Screen.width -(vicMoreGamesButton.width * 1.75f)), Screen.height - (vicMoreGamesButton.height * 2.15f), vicMoreGamesButton.width, vicMoreGamesButton.height ), vicMoreGamesButton, "")) {
			Application.OpenURL ("https://play.google.com/store/search?q=sollevan&c=apps");
		}
		EndPage();
	}
	#endregion
	#region SHOW CREDITS
	void ShowCredits()
	{
		BeginPage(Screen.width, Screen.height + 375);
		if (creditSkin != null)
		{
			// creditSkin set here stays active through EndPage, so the back button on this page is
			// drawn with it. OnGUI resets the skin on the next pass.
			GUI.skin = creditSkin;
		}
		GUI.DrawTexture( new Rect(0, 0, Screen.width, Screen.height), mCreditsPage );
		
		EndPage();
	}
	#endregion
	#region SHOW HELP
	void ShowHelp()
	{
		BeginPage(Screen.width, Screen.height + 375);
		if (creditSkin != null)
		{
			GUI.skin = creditSkin;
		}
		GUI.DrawTexture( new Rect(0, 0, Screen.width, Screen.height), mHelpPage );
		EndPage();
	}
	#endregion
	#region BEGINPAGE
	void BeginPage(float width, float height) {
		
		// Centres the area horizontally and puts it vertically at one fifth of the spare height
		// plus 75. Each call must be matched by EndPage in the same GUI pass, or GUILayout reports
		// unbalanced areas.
		GUILayout.BeginArea(new Rect((Screen.width - width) / 2, ((Screen.height - height) / 5) + 75 , width, height));
	}
	#endregion
	#region ENDPAGE
	void EndPage() {
		// Closing the area first means the back button is positioned in full-screen coordinates,
		// not relative to the page area.
		GUILayout.EndArea();
		if (currentPage != Page.Main)
		{
			ShowBackButton();
		}
	}
	#endregion
	#region BACK BUTTON
	void ShowBackButton()
	{
		// Anchored 50 pixels from the right edge and 5 pixels from the bottom, sized by the
		// texture itself. The page change takes effect on the next GUI pass.
		if (GUI.Button (new Rect((Screen.width - mBack.width)-50, (Screen.height - mBack.height) - 5, mBack.width, mBack.height), mBack, "")) {
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
				currentPage = Page.Main;
			}
	}
	#endregion
	#region EXIT GAME
	void ExitGame()
	{
		// Requests a full-screen ad under the "gameexit" placement before quitting.
		AdunionUnityIns.Instance.ShowFullScreenAdCs("gameexit");
		Application.Quit();
	}
	#endregion
	#region VOLUME
	void VolumeControl()
	{
		if (skin != null)
		{
			GUI.skin = skin;
		}
		
		GUILayout.Label("Volume");
		// The slider reads and writes the global listener volume directly, so the change affects
		// all audio for the rest of the run. Nothing here saves it.
		AudioListener.volume = GUILayout.HorizontalSlider(AudioListener.volume, 0f, 1f);
	}
	#endregion
	#region SHOW DEVICES
	void ShowDevice()
	{
		GUILayout.Label("Unity player version " + Application.unityVersion);
		GUILayout.Label("Graphics: " + SystemInfo.graphicsDeviceName + " " + SystemInfo.graphicsMemorySize + "MB\n" + SystemInfo.graphicsDeviceVersion + "\n" + SystemInfo.graphicsDeviceVendor);
		GUILayout.Label("Shadows: " + SystemInfo.supportsShadows);
		GUILayout.Label("Image Effects:" + SystemInfo.supportsImageEffects);
		GUILayout.Label("Render Textures: " + SystemInfo.supportsRenderTextures);
	}
	#endregion
	#region QUALITY
	void Qualities()
	{
		// Looks up the display name of the active quality level by its index.
		GUILayout.Label(QualitySettings.names[QualitySettings.GetQualityLevel()]);
	}
	#endregion
	#region QUALITY CONTROLS
	void QualityControl()
	{
		if (otherSkin != null)
		{
			GUI.skin = otherSkin;
		}
		// Each press moves one quality level. The name shown by Qualities updates on the next GUI
		// pass.
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("Decrease")) {
			QualitySettings.DecreaseLevel();
		}
		if (GUILayout.Button("Increase")) {
			QualitySettings.IncreaseLevel();
		}
		GUILayout.EndHorizontal();
		// Resets to the main skin so later controls in this tab don't inherit otherSkin.
		GUI.skin = skin;
	}
	#endregion

}
