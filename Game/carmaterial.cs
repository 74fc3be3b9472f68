/*
 * Each frame, sets this object's renderer material to one of five assigned materials, picked by
 * the shared SCENE_GUI.index.
 */
using UnityEngine;

public class carmaterial : MonoBehaviour {
	public Material mats1;
	public Material mats2;
	public Material mats3;
	public Material mats4;
	public Material mats5;
	void Start () {
	
	}
	
	void Update () {
		// An index outside 0 to 4 matches no case, so the current material stays.
		switch (SCENE_GUI.index) {
		case 0:
			renderer.material = mats1;
			break;
		case 1:
			renderer.material = mats2;
			break;
		case 2:
			renderer.material = mats3;
			break;
		case 3:
			renderer.material = mats4;
			break;
		case 4:
			renderer.material = mats5;
			break;
		}
	}
}
