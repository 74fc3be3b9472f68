using UnityEngine;

[System.Serializable]
public class PlayerPosition : MonoBehaviour {

	/// <summary>
	/// Static, like the Enemy scripts' counters. The finish-line scripts count lapCount, so this
	/// script only finds the nearest waypoint, and sets lapCount back to 1 when its race level starts.
	/// </summary>
	public static int waypointCount;
	public static int lapCount=1;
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
        float diff = Vector3.Distance(position,positionPoints[i].position);
        if (diff < distance)
        {
            distance = diff;
            waypointCount = i;
        }
    }
	}
}
