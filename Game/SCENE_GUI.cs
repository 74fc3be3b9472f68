/*
 * A material-picking screen. OnGUI draws previous, next and play image buttons in an area near the
 * bottom of the screen, and each press also shows a Chartboost interstitial. Previous and next
 * move the shared static index through mats, clamp it to the array bounds and put the chosen
 * material on ga's renderer. Play sets isLoading, unloads unused resources and loads
 * "KhandalaScene4". From then on, every OnGUI pass draws only the full-screen loading texture.
 */
using UnityEngine;

public class SCENE_GUI : MonoBehaviour
{
    public Material[] mats;
    public GameObject ga;

    void OnEnable()
    {
        // The interstitial is cached and then shown right away, each time this component is
        // enabled.
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }
    void OnDisable()
    {

    }

    public Texture prevButton;
    public Texture nextButton;
    public Texture playButton;

    public GUISkin newSkin;
    public GUISkin skin;
    public GameObject destroy, destroy2, destroy3, destroy4, destroy5;

    public Texture loadingScreen;
    private bool isLoading;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            return;
        }
    }

    public Color statColor = Color.yellow;

    /// <summary>
    /// Because it is static, the chosen slot keeps its value across scene loads and across every
    /// instance of this class.
    /// </summary>
    public static int index = 0;

    void OnGUI()
    {
        print(index);
     
        // skin is applied first, and newSkin replaces it only while not loading, so the loading
        // texture is drawn under skin.
        if (skin != null)
            GUI.skin = skin;

        if (isLoading == false)
        {
            if (newSkin != null)
                GUI.skin = newSkin;
            GUI.color = statColor;
          
            GUILayout.BeginArea(new Rect(
                                         10, Screen.height-180,
                                         Screen.width - 10 , 300));
            // Rects are relative to the area begun above, and each button is two thirds of its
            // texture's size, so a 90x60 texture gives a 60x40 button.
            if (GUI.Button(new Rect(
                                    20, 100,
                                    prevButton.width / 1.5f, prevButton.height / 1.5f), prevButton, ""))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                index--;
                // The clamp keeps the first material selected: at index 0, a press gives -1, which
                // is reset to 0.
                if (index < 0)
                    index = 0;
                ga.renderer.material = mats[index];
            }
            if (GUI.Button(new Rect(
                                    Screen.width - nextButton.width+50, 100,
                                    nextButton.width / 1.5f, nextButton.height /1.5f), nextButton, ""))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                index++;
                // With 4 materials, repeated presses stop at index 3.
                if (index > mats.Length - 1)
                    index = mats.Length - 1;
                ga.renderer.material = mats[index];
            }

            if (GUI.Button(new Rect(
                                    Screen.width / 2 - playButton.width/2 + 10, 100,
                                    playButton.width/1.5f, playButton.height/1.5f), playButton, ""))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                // Setting isLoading before LoadLevel makes the remaining OnGUI calls before the
                // switch take the loading-texture branch.
                isLoading = true;
                
                Resources.UnloadUnusedAssets();
                Application.LoadLevel("KhandalaScene4");
            }
            GUILayout.EndArea();
        }
        else
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingScreen);
    }
}
