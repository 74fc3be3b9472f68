/*
 * Colours the five race cars once, when the scene starts. The player car takes the material at
 * SCENE_GUI.index. The matching branch gives the four enemy cars the other four of mats[0..4], so
 * each of those five materials is used exactly once.
 */
using UnityEngine;

[System.Serializable]
public class CarSelection : MonoBehaviour {
	/// <summary>
	/// Copy of SCENE_GUI.index taken in Start; nothing else here changes it.
	/// </summary>
	int index;
	public Material[] mats;
	public GameObject playerCar;
	public GameObject enemy1Car;
	public GameObject enemy2Car;
	public GameObject enemy3Car;
	public GameObject enemy4Car;

	
	/// <summary>
	/// SCENE_GUI.index must be 0 to 4, and mats needs at least five entries, or the indexing throws.
	/// </summary>
	public virtual void  Start () {
		index = SCENE_GUI.index;
		playerCar.GetComponent<Renderer>().material = mats[index];


		// Each branch is a fixed table, not an offset rule. For index 2, enemy1 gets mats[3],
		// enemy2 mats[1], enemy3 mats[0] and enemy4 mats[4].
		if(index==0){
			enemy1Car.GetComponent<Renderer>().material = mats[index+1];
			enemy2Car.GetComponent<Renderer>().material = mats[index+2];
			enemy3Car.GetComponent<Renderer>().material = mats[index+3];
			enemy4Car.GetComponent<Renderer>().material = mats[index+4];
		}
		else if(index==1){
			enemy1Car.GetComponent<Renderer>().material = mats[index+1];
			// enemy3 is set before enemy2 here, so enemy2 ends up with mats[4] and enemy3 with
			// mats[3].
			enemy3Car.GetComponent<Renderer>().material = mats[index+2];
			enemy2Car.GetComponent<Renderer>().material = mats[index+3];
			enemy4Car.GetComponent<Renderer>().material = mats[index-1];
		}
		else if(index==2){
			enemy1Car.GetComponent<Renderer>().material = mats[index+1];
			enemy2Car.GetComponent<Renderer>().material = mats[index-1];
			enemy3Car.GetComponent<Renderer>().material = mats[index-2];
			enemy4Car.GetComponent<Renderer>().material = mats[index+2];
		}
		else if(index==3){
			enemy1Car.GetComponent<Renderer>().material = mats[index+1];
			enemy2Car.GetComponent<Renderer>().material = mats[index-3];
			enemy3Car.GetComponent<Renderer>().material = mats[index-1];
			enemy4Car.GetComponent<Renderer>().material = mats[index-2];
		}
		else if(index==4){
			// For the last index every offset is negative, giving enemy1 to enemy4 mats[0],
			// mats[2], mats[1] and mats[3].
			enemy1Car.GetComponent<Renderer>().material = mats[index-4];
			enemy2Car.GetComponent<Renderer>().material = mats[index-2];
			enemy3Car.GetComponent<Renderer>().material = mats[index-3];
			enemy4Car.GetComponent<Renderer>().material = mats[index-1];
		}
	}
	
	public virtual void  Update(){

	}
}
