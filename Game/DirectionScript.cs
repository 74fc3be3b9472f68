/*
 * Tracks the player's car each frame. It adds to a shared distance counter while the gear is "D"
 * and the car is not flagged wrong-way, and sets that flag when the car faces 90 degrees or more
 * away from the nearest safe point's forward. A reset from the R key or the on-screen button moves
 * the car onto a nearby safe point, guarded by the resetNow latch.
 */
using UnityEngine;

[System.Serializable]
public class DirectionScript : MonoBehaviour {

	/// <summary>
	/// Static, so this flag and distanceCovered are shared by every instance and can be read
	/// without a reference.
	/// </summary>
	public static bool wrongDirection=false;
	public Texture aTexture;
	public Texture resetTexture;
	public static int distanceCovered;
	public int lapCount=1;
	private int resetTime;
	private bool resetNow=true;
	private int resetCounter;
	
	public GUISkin newSkin;
	public Transform[] safePoints;
	
	public virtual void Start (){
		distanceCovered=0;
	}
	
	public virtual void  Update (){
		if (Input.GetKeyDown("r") && resetNow){
			resetNow=false;
			ResetCar();	
	}
			// After a reset the latch stays closed for 150 Update calls, counted in frames rather
			// than seconds, before another reset is allowed.
			if (resetNow==false){
		resetCounter+=1;
		if (resetCounter==150){
			resetNow=true;
			resetCounter=0;
		}
	}
	
		if (resetTime==Time.time)
			resetNow=true;
		bool accelerate;
		if (gameObject.GetComponent<CarControl>().getGear()=="D"){
			accelerate=true;
		} else {
			accelerate=false;
		}
		if(accelerate && !wrongDirection) {
			distanceCovered += 1;
			print("Distance Covered: " + distanceCovered);
		} else {
			print("Distance Not covered..." + gameObject.GetComponent<CarControl>().getGear());
		}
		
		Transform closest = null; 
    // Only safe points nearer than 200 units count. If none is that close, closest stays null
    // and the direction check is skipped.
    float distance = 200.0f; 
    Vector3 position = transform.position; 
    foreach (Transform t in safePoints)
    {
        float diff = Vector3.Distance(position,t.position);
        if (diff < distance)
        {
            distance = diff;
            closest = t;  
        }
    }
		if (closest == null)
			return;
		// Example: a safe point facing +Z and a car facing -X give 90, which already counts as
		// wrong way.
		int angleDifference=(int)Vector3.Angle(closest.transform.forward,transform.forward);
		if (angleDifference>=90){
			wrongDirection=true;
		} else {
			wrongDirection=false;
		}
	}
	
	public virtual void ResetCar (){
		Transform closest = null; 
    // This radius is tighter than Update's 200, so a reset needs a safe point within 150 units;
    // with none, the car stays where it is and the latch is left open for another try.
    float distance = 150.0f; 
    Vector3 position = transform.position; 
    foreach (Transform t in safePoints)
    {
        float diff = Vector3.Distance(position,t.position);
        if (diff < distance)
        {
            distance = diff;
            closest = t;  
        }
    }
    if (closest == null){
    	resetNow=true;
    	return;
    }
    transform.position=closest.position;
    transform.rotation=closest.rotation;
    transform.Translate(0,0,0);
    // Zeroing the velocity keeps the car from carrying its old speed into the new spot.
    rigidbody.velocity=Vector3.zero;
	}
	
	public virtual void  OnGUI (){
		if(newSkin != null)
			GUI.skin = newSkin;	
			
		if (wrongDirection)
			GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2,60,60), aTexture);
			
			
				// The button's left edge sits about 92% across the screen (1/2 + 1/2.38), so x is
				// 920 on a 1000-pixel-wide screen, and each side is a tenth of that screen
				// dimension.
				if (!reset.gamePaused && GUI.Button (new Rect(Screen.width/2+Screen.width/2.38f,Screen.height/2+Screen.height/12,Screen.width/10,Screen.height/10), resetTexture, ""))
			{
					if(resetNow) {
						resetNow = false;
						ResetCar();
					}
			}
				
			}


}
