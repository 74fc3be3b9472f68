using UnityEngine;

[System.Serializable]
public class PreLapScript : MonoBehaviour {

	/// <summary>
	/// Cleared by the finish-line scripts when a lap is counted.
	/// </summary>
	public static bool preLapCleared;
}
