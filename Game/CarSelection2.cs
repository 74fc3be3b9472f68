/*
 * Colours a four-car race when the scene starts. The player car takes mats[SCENE_GUI.index], and a
 * fixed table for that index gives the three enemy cars three other materials. One of the first
 * five materials goes unused in each race.
 */
using UnityEngine;

[System.Serializable]
public class CarSelection2 : MonoBehaviour {
	int index;
	public Material[] mats;
	public GameObject playerCar;
	public GameObject enemyCar;
	public GameObject enemy2Car;
	public GameObject enemy3Car;

	
	/// <summary>
	/// SCENE_GUI.index must be 0 to 4, and mats needs at least five entries.
	/// </summary>
	public virtual void  Start () {
		index = SCENE_GUI.index;
		playerCar.GetComponent<Renderer>().material = mats[index];
		
		
		// No branch gives an enemy the player's material. For index 1, the enemies get mats[3],
		// mats[4] and mats[0], which leaves mats[2] unused.
		if(index==0){
			enemyCar.GetComponent<Renderer>().material = mats[2];
			enemy2Car.GetComponent<Renderer>().material = mats[1];
			enemy3Car.GetComponent<Renderer>().material = mats[4];
		}
		else if(index==1){
			enemyCar.GetComponent<Renderer>().material = mats[3];
			enemy2Car.GetComponent<Renderer>().material = mats[4];
			enemy3Car.GetComponent<Renderer>().material = mats[0];
		}
		else if(index==2){
			// From index 2 onward, mats[0] is the material left out.
			enemyCar.GetComponent<Renderer>().material = mats[4];
			enemy2Car.GetComponent<Renderer>().material = mats[3];
			enemy3Car.GetComponent<Renderer>().material = mats[1];
		}
		else if(index==3){
			enemyCar.GetComponent<Renderer>().material = mats[1];
			enemy2Car.GetComponent<Renderer>().material = mats[2];
			enemy3Car.GetComponent<Renderer>().material = mats[4];
		}
		else if(index==4){
			enemyCar.GetComponent<Renderer>().material = mats[2];
			enemy2Car.GetComponent<Renderer>().material = mats[1];
			enemy3Car.GetComponent<Renderer>().material = mats[3];
		}
	}
	
	public virtual void  Update(){
		
	}
}
