/*
 * Runs the in-game pause menu and stats overlay. Time.timeScale is the real pause state: PauseGame
 * saves the scale, sets it to 0 and opens the Main page, and UnPauseGame restores it. Pausing is
 * triggered by the pause button's flag in Update or by Escape in LateUpdate. While the game is
 * paused, OnGUI draws the page chosen by currentPage. Restart and Exit set isLoading and load a
 * scene, after which only the loading texture is drawn. An optional FPS line graph is drawn after
 * rendering from fpsArray.
 */
using UnityEngine;
using ChartboostSDK;

public class reset : MonoBehaviour
{
	/// <summary>
	/// None means the game is running with no menu, and the other values choose the page OnGUI
	/// draws while paused.
	/// </summary>
	enum PageMain{ None, Main, Options, Credits, Exit };

	private float gldepth=-0.5f;
public GUISkin skin;
	public GUISkin otherSkin;
	public GUISkin optionSkin;

	/// <summary>
	/// IsBeginning compares Time.time with this value, so the first 0.1 s count as the beginning.
	/// </summary>
	private float startTime=0.1f;
	private Color lowFPSColor=Color.red;
	private Color highFPSColor=Color.green;
	/// <summary>
	/// These set the FPS label's colour: at 40 fps, (40-30)/(50-30) = 0.5 gives a colour halfway
	/// from red to green, and Color.Lerp clamps values under 30 to red and over 50 to green.
	/// </summary>
	private int lowFPS=30, highFPS=50;
	private string url=string.Empty;
	private Color statColor=Color.yellow;
    private string[] credits = {"An Example Studio Initiative", "Developed by Sollevan"
          };

    private Material mat;
    private int tris;
    private int verts;

    private float savedTimeScale;
    private bool pauseFilter;
    private bool showfps;
    private bool showtris;
    private bool showvtx;
    private bool showfpsgraph;

	
	public GameObject start;
	private Texture[] creditIcons;


    private string[] controlTex = { "sdfdvvvvvvvv fsdffds", "Welcome to Hell"  }
   ;


	PageMain currentPage;

	/// <summary>
	/// Holds one graph height per screen pixel column, with the newest sample in the last slot.
	/// </summary>
	int[] fpsArray;
	float fps;
    string[] toolbarStrings = {"Audio", "Graphics", "System"};
    int toolbarInt;
	

	public Texture mContinue;
	public Texture mRestart;
	public Texture mOptions;
	public Texture mCredits;
  	public Texture mExit;
    public Texture mBack;
    public Texture mCreditsPage;
    public Texture mButton;
	


	void OnEnable()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);
    }

	// Use this for initialization
	void Start () {
		fpsArray=new int[Screen.width];
		Time.timeScale=1f; // Normal time scale
		
		// The pair runs while timeScale is still 1, so savedTimeScale becomes 1 for later
		// unpauses. Because Time.time is still under startTime, UnPauseGame also activates start
		// if it is assigned.
		PauseGame();
		UnPauseGame();
        gamePaused = false;
		isLoading=false;
		// Destroys a GameObject named "MainSound" if one is found.
		mainSound=GameObject.Find("MainSound");
		if(mainSound!=null)
		Destroy(mainSound);
		
	}
	/// <summary>
	/// Static so that pause.cs can read it to hide its button while the menu is open.
	/// </summary>
	public static bool gamePaused=false;
	
	// Update is called once per frame
	void Update () {
		// Clearing the flag after one toggle makes each click pause or resume exactly once.
		if(pause.pausePressed)
		{
		
			if(gamePaused)
			{
				UnPauseGame();
				gamePaused=false;
			}
			else
			{
				PauseGame();
				gamePaused=true;
			}
			pause.pausePressed=false;
		}
	}
	private static bool pauseSelected;
public Texture loadingScreen;
	/// <summary>
	/// Static, but Start sets it back to false, so a loaded scene begins with the menu visible
	/// again.
	/// </summary>
	static bool isLoading;
	GameObject mainSound;
	void OnPostRender()
    {
		if(showfpsgraph && mat!=null){
			GL.PushMatrix();
			// Pixel coordinates make x the screen column and fpsArray[x] the height in pixels from
			// the bottom.
			GL.LoadPixelMatrix();
			
			for (var i = 0; i < mat.passCount; ++i) {
				mat.SetPass(i);
				// GL.LINES joins vertices in pairs, (0,1), (2,3) and so on, so each segment spans
				// two neighbouring columns.
				GL.Begin(GL.LINES);
				for (var x=0; x<fpsArray.Length; ++x) {
					GL.Vertex3 (x,fpsArray[x],gldepth);
				}
				GL.End();
			}
			
			GL.PopMatrix();
			
			// Scrolling after each draw moves the graph one column per rendered frame.
			ScrollFPS();
		}
		
    }


    /// <summary>
    /// Shifts every sample one slot left, dropping the oldest, and writes the current fps,
    /// truncated, into the last slot. For a reading of 1000 or more, the last slot keeps its old
    /// value.
    /// </summary>
    void ScrollFPS() {
      for (var i=1; i<fpsArray.Length; ++i) {
        fpsArray[i-1] = fpsArray[i];
      }
      if (fps<1000) fpsArray[fpsArray.Length-1]=(int)fps;
    }

    static bool IsDashboard() {
      return Application.platform==RuntimePlatform.OSXDashboardPlayer;
    }
    static bool IsBrowser() {
        return Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer;
    }

    void LateUpdate() {
      if (showfps || showfpsgraph) FPSUpdate();
      // Escape pauses when no menu is open and resumes from Main, except during the first 0.1 s.
      // From any other page it returns to Main.
      if (Input.GetKeyDown("escape")){
        switch (currentPage){
          case PageMain.None:
            PauseGame(); 
            break;
          case PageMain.Main:
            if(!IsBeginning()) UnPauseGame();
            break;
          default:
            currentPage= PageMain.Main;
            break;
        }
      }
    }

    void OnGUI() {
      if (skin) GUI.skin = skin;

		if(isLoading==false)
		{
		  ShowStatNums();
		
		  // Pause is read from timeScale, not from gamePaused.
		  if (IsGamePaused()) {
			GUI.color = statColor;
			switch (currentPage){		
			  case PageMain.Main:
				PauseMenu();
				break;
			  case PageMain.Options:
				ShowToolbar();
				break;
				case PageMain.Credits:
				ShowCredits();
                 break;
              // The Exit page draws nothing, and ExitControl loads the menu scene on the first GUI
              // pass that reaches it.
              case PageMain.Exit:
                ExitControl();
                  break;
                 

			}
			
		  }
		}
		else
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingScreen);
	}
   
  	
    void ShowToolbar() {
		// Gives a 400x400 box centred on the screen and moved down 50 pixels.
		BeginPage(400, 400);
		
		if(optionSkin!=null)
			GUI.skin=optionSkin;
        // The toolbar returns the index, 0 to 2, of the selected entry in toolbarStrings.
        toolbarInt= GUILayout.Toolbar(toolbarInt,toolbarStrings);
        switch (toolbarInt)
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
            case 3:
                Controls();
                break;


        }
		// The main skin is restored so that later GUI calls in this pass do not use optionSkin.
		GUI.skin=skin;
        EndPage();
    }
	
	void ShowCredits(){
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mCreditsPage);
		
        // The back button comes from EndPage, since currentPage is Credits here.
        EndPage();	
	}
    void Controls()
    {
        foreach (string ctrl in controlTex)
            GUILayout.Label(ctrl);
       
    }
    void ShowBackButton()
    {
		// Places the button at its texture's own size, 50 px in from the right edge and 60 px up
		// from the bottom.
		if(GUI.Button(new Rect(Screen.width -mBack.width -50, Screen.height-mBack.height-60, mBack.width, mBack.height),mBack, ""))
		{
			
			
                    currentPage = PageMain.Main;

			
		}
		GUI.color=Color.white;
		
    }
    void ShowDevice(){
		if(optionSkin!=null)
		GUI.skin=optionSkin;
		
            GUILayout.Label("Unity player version " + Application.unityVersion);
            GUILayout.Label("Graphics: " + SystemInfo.graphicsDeviceName + " " +
             SystemInfo.graphicsMemorySize + "MB" +
             "\n" + SystemInfo.graphicsDeviceVersion + "\n" + SystemInfo.graphicsDeviceVendor);
            GUILayout.Label("Shadows: " + SystemInfo.supportsShadows);
            GUILayout.Label("Image Effects: " + SystemInfo.supportsImageEffects);
            GUILayout.Label("Render Textures: " + SystemInfo.supportsRenderTextures);
  		GUI.skin=skin;
    }
    
    void Qualities(){
        GUILayout.Label(QualitySettings.names[QualitySettings.GetQualityLevel()]);
    }
    void QualityControl(){
		if(optionSkin!=null)
		GUI.skin=optionSkin;
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Decrease")){
            QualitySettings.DecreaseLevel();
        }
        if (GUILayout.Button("Increase")){
            QualitySettings.IncreaseLevel();
        } 
        GUILayout.EndHorizontal();
		GUI.skin=skin;
    }
    void VolumeControl() {
		if(skin!=null)
		GUI.skin=skin;
		GUILayout.Label("Volume");
        // Writes the global listener volume, from 0 to 1, directly on every GUI pass.
        AudioListener.volume = GUILayout.HorizontalSlider(AudioListener.volume, 0.0F, 1.0F);
    }
    void StatControl(){
        GUILayout.BeginHorizontal();
        showfps= GUILayout.Toggle(showfps, "FPS");
        showtris= GUILayout.Toggle(showtris, "Triangles");
        showvtx= GUILayout.Toggle(showvtx, "Vertices");
        showfpsgraph= GUILayout.Toggle(showfpsgraph, "FPS");
        GUILayout.EndHorizontal();
    }
	void ExitControl()
	{
		
		isLoading=true;
		
        // Time.timeScale is global and stays set across scene loads, so without resetting it to 1
        // the menu scene would start frozen.
        Time.timeScale=1f;
		Application.LoadLevel("MainMenu");
	}
    void FPSUpdate() {
      float fcurr = Time.smoothDeltaTime;
      // The FPS value is the inverse of the smoothed frame time, so 0.02 s gives 50. While paused,
      // or when the delta is zero, fps keeps its last value.
      if (!IsGamePaused() && fcurr!=0) fps = 1f/fcurr;
    }
    void ShowStatNums() {
	
      GUILayout.BeginArea(new Rect(Screen.width-100 , 10, 100, 200));
      if (showfps) {
        // Rounds to a whole number with group separators, so 1234.6 becomes "1,235 fps" in a
        // culture that uses commas.
        string fmt = fps.ToString("#,##0 fps");
        GUI.color = Color.Lerp(lowFPSColor, highFPSColor, (fps - lowFPS)/(highFPS - lowFPS));
        GUILayout.Label(fmt);
      }
      if (showtris || showvtx) GUI.color = statColor;
      if (showtris) { GUILayout.Label(tris + "tri"); }
      if (showvtx) { GUILayout.Label(verts + "vtx"); }
      GUILayout.EndArea();
	
    }


    void BeginPage(float width, float height) {
      // For example, on a 1280x720 screen a 400x400 page starts at x = 440 and y = 160 + 50 = 210.
      GUILayout.BeginArea(new Rect((Screen.width - width) / 2, (Screen.height - height) / 2+50, width, height));
    }

    void EndPage() {
      GUILayout.EndArea();
	  
      // The back button is drawn after the area closes, so its Rect uses screen coordinates.
      if (currentPage!=PageMain.Main) ShowBackButton();
    }

    bool IsBeginning() {
      return Time.time < startTime;
    }

    void PauseMenu() {
	
		
		  // The buttons sit in one column at a third of the width, each a quarter of the width and
		  // an eighth of the height. Their tops are at height/5.3, /3.5, /2.6 and about 0.49 of
		  // the height.
		  if(GUI.Button(new Rect(Screen.width / 3, Screen.height /5.3f, Screen.width / 4, Screen.height / 8), mContinue, ""))
		{
			Chartboost.showInterstitial(CBLocation.Default);
			UnPauseGame();
		}
       if(GUI.Button(new Rect(Screen.width / 3, Screen.height / 3.5f, Screen.width / 4, Screen.height / 8), mRestart, ""))
		{
            Chartboost.showInterstitial(CBLocation.Default);
		    // isLoading makes OnGUI show the loading texture until the scene switches.
		    isLoading=true;
            Application.LoadLevel("KhandalaScene4");
			
		}

		if(GUI.Button(new Rect(Screen.width / 3, Screen.height / 2.6f, Screen.width / 4, Screen.height / 8), mOptions, ""))
		{
            Chartboost.showInterstitial(CBLocation.Default);
			currentPage=PageMain.Options;
		}

		
		if(GUI.Button(new Rect(Screen.width / 3, Screen.height / 3+Screen.height / 6.3f, Screen.width / 4, Screen.height / 8), mExit, ""))
		{
			
			// Only the page changes here, and the scene is loaded on the next GUI pass by
			// ExitControl.
			currentPage=PageMain.Exit;
		}

    }

    void PauseGame() {
      // Stores the current scale so that UnPauseGame can restore it.
      savedTimeScale=Time.timeScale;
      Time.timeScale=0;
      if(pauseFilter) pauseFilter=true;
      currentPage=PageMain.Main;
      gamePaused=true;
    }

    void UnPauseGame() {
      Time.timeScale=savedTimeScale;
      if(pauseFilter) pauseFilter=false;
      currentPage=PageMain.None;
      // The start object is activated only when unpausing within the first 0.1 s, which happens
      // during Start.
      if(IsBeginning() && start) start.SetActive(true);
      gamePaused=false;
      
    }

    bool IsGamePaused() {
        // Comparing exactly with 0 works because PauseGame writes the literal 0.
        return (Time.timeScale == 0.0f);
    }

    void OnApplicationPause() {
    }
}
