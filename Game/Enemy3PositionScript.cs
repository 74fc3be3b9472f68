/*
 * Each frame scans positionPoints for the nearest one within 200 units and stores its index in the
 * static waypointCount, which every instance shares. Reaching the last point adds a lap, and point
 * 35 re-arms lapNow.
 */
using UnityEngine;

[System.Serializable]
public class Enemy3PositionScript : MonoBehaviour {

	public static int waypointCount;
	public static int lapCount=1;
	public int previousWaypoint;
		private bool lapNow; 
	public Transform[] positionPoints;
	
	// Use this for initialization
	 public virtual void Start () {
		lapCount=1;
	}
	
	// Update is called once per frame
	public virtual void Update () {
    float distance = 200.0f; 
    Vector3 position = transform.position; 
    for (int i = 0; i < positionPoints.Length; i++)
    {
        Transform t = positionPoints[i];
        float diff = Vector3.Distance(position,t.position);
        if (diff < distance)
        {
            distance = diff;
            waypointCount = i;
            // Both checks run for each point that beats the running minimum, not just the final
            // nearest. With 40 points, point 39 adds a lap.
            if (waypointCount == 35 && lapNow == true){
            	lapNow =false;
            }
            if ((waypointCount>=positionPoints.Length-1) && lapNow==false)
            {
            	lapCount+=1;
            	waypointCount=0;
            	lapNow =true;
            	break;
            }
        }
    }
	}
}
