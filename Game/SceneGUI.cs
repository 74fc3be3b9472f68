/*
 * Shows a previous/next/play menu that cycles one object's material through an array and then
 * loads another scene. The static index chooses the material: Start applies it, and the arrow
 * buttons step it with wraparound. Pressing play sets isLoading, and from then on OnGUI draws only
 * the loading texture.
 */
using UnityEngine;

[System.Serializable]
public class SceneGUI : MonoBehaviour 
{
	public Material[] mats;
	public GameObject ga;
		
	[System.NonSerialized]
	public static int index;
	public Texture prevButton;
	public Texture nextButton;
	public Texture playButton;
	public GUISkin newSkin;
	public GUISkin skin;
	public Color statColor;
	public GameObject destroy1;
	public GameObject destroy2;
	public GameObject destroy3;
	public GameObject destroy4;
	public GameObject destroy5;
	public Texture loadingScreen;
	bool isLoading;
	
	public SceneGUI()
	{
		statColor = Color.yellow;
	}
	
	public virtual void  OnEnable()
	{
	}
	
	public virtual void  OnDisable()
	{
	}
	
	public virtual void  Start()
	{
		ga.renderer.material = mats[index];
		isLoading = false;
	}
	
	public virtual void  Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
		}
	}
	
	public virtual void  OnGUI()
	{
		if (skin != null)
			GUI.skin = skin;

		
		if (!isLoading)
		{
			if (newSkin != null)
			GUI.skin = newSkin;
			GUI.color = statColor;
			GUILayout.BeginArea(new Rect(10,Screen.height-180,Screen.width-10,300));
			// Buttons are drawn at two-thirds of their texture size, so a 96-pixel texture gives
			// 64 pixels.
			if (GUI.Button(new Rect(20,100,prevButton.width/1.5f,prevButton.height/1.5f),prevButton,string.Empty))
			{
				index--;
				// Wraps backward, so with five materials index 0 becomes 4.
				if (index < 0)index = mats.Length-1;
				ga.renderer.material = mats[index];
			}
			if (GUI.Button(new Rect(Screen.width-nextButton.width+50,100,nextButton.width/1.5f,nextButton.height/1.5f),nextButton,string.Empty))
			{
				index++;
				// Wraps forward, so after the last material index returns to 0.
				if (index>mats.Length-1)index = 0;
				ga.renderer.material = mats[index];
			}
			
			if (GUI.Button(new Rect(Screen.width/2-playButton.width/2+10,100,playButton.width/1.5f,playButton.height/1.5f),playButton,string.Empty))
			{
				isLoading = true;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("KhandalaScene4");
			}
	
			GUILayout.EndArea();
		}
		else
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingScreen);
	}
	
	public virtual void  Main()
	{
	}
}
