/*
 * Draws a pause image button near the lower right while reset.gamePaused is false. A click only
 * raises the static pausePressed flag, which reset.Update reads, toggles the pause on and clears.
 */
using UnityEngine;

public class pause : MonoBehaviour
{
    public Texture pauseTex;
    public static bool pausePressed = false;

    void Start()
    {


    }

    void OnGUI()
    {

        if (newSkin != null)
            GUI.skin = newSkin;
        
        GUI.color = Color.white;
        if (reset.gamePaused == false)
        {
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2.38f, Screen.height / 2 + Screen.height / 4.5f,
                                    Screen.width / 10, Screen.height / 10),
                                    pauseTex, ""))
                pausePressed = true;

        }
    }
    public GUISkin newSkin;

}
