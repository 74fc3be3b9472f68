/// <summary>
/// Draws two image buttons in the bottom-right corner on each GUI pass and opens an external web
/// page when one is clicked.
/// </summary>
[System.Serializable]
public class MainLink : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture facebookTexture;
	public UnityEngine.Texture twitterTexture;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnGUI()
	{
		// The first button is placed two of its own widths from the right edge, so it sits flush
		// beside the second only when both textures are the same width. For example, 64-pixel
		// textures on a 1024-wide screen land at x 896 and 960.
		if (UnityEngine.GUI.Button( new UnityEngine.Rect( UnityEngine.Screen.width - facebookTexture.width * 2, UnityEngine.Screen.height - facebookTexture.height, facebookTexture.width, facebookTexture.height ), facebookTexture, string.Empty ))
			UnityEngine.Application.OpenURL( "http://www.facebook.com/examplegamestudio" );
		if (UnityEngine.GUI.Button( new UnityEngine.Rect( UnityEngine.Screen.width - twitterTexture.width, UnityEngine.Screen.height - twitterTexture.height, twitterTexture.width, twitterTexture.height ), twitterTexture, string.Empty ))
			UnityEngine.Application.OpenURL( "http://www.twitter.com/examplegamestudio" );
	}
}
