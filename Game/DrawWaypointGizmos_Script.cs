/*
 * In the editor, marks every transform under this object, its own included, with a radius-1 sphere
 * and joins them in hierarchy order with red lines.
 */
using UnityEngine;

[System.Serializable]
public class DrawWaypointGizmos_Script : MonoBehaviour {

	public virtual void  OnDrawGizmos () {
		Component[] alltransforms = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform nexttransform in alltransforms){
			Gizmos.DrawSphere (nexttransform.position, 1);
		}
		 
		Gizmos.color = Color.red;
		// Stops one short, so the last point links to nothing and the path is not closed.
		for (var i = 0; i < alltransforms.Length - 1; i++){
			if (alltransforms[(i + 1)]!= null){
				Gizmos.DrawLine (alltransforms[i].transform.position, alltransforms[(i + 1)].transform.position);
			}
		}
	}
}
