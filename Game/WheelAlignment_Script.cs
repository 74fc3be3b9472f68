/*
 * Each frame, places and spins this wheel model to match its WheelCollider, and spawns SlipPrefab
 * where the tyre slides sideways.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour {

	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	private float RotationValue = 0.0F;
	
	public virtual void  Update () {
		RaycastHit HitInfo= new RaycastHit() ;
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// Casts down as far as suspension travel plus wheel radius. On a hit, the wheel centre
		// sits one radius above the ground; otherwise it hangs at full suspension travel.
		if (Physics.Raycast (ColliderCenterPoint,(-(CorrespondingCollider.transform.up)), out HitInfo ,(CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
			transform.position = HitInfo.point +(CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		else
			transform.position = ColliderCenterPoint -(CorrespondingCollider.transform.up * (CorrespondingCollider.suspensionDistance));
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,-90);
		// rpm × 360° / 60 s gives 6 degrees per second per rpm, so 100 rpm adds 600° a second.
		RotationValue += CorrespondingCollider.rpm*6 * Time.deltaTime;
		WheelHit GroundHit= new WheelHit() ;
		CorrespondingCollider.GetGroundHit(out GroundHit);
		// A new prefab is spawned every frame that the sideways slip stays above 2.
		if (Mathf.Abs(GroundHit.sidewaysSlip) > 2.0F && SlipPrefab)
			Object.Instantiate(SlipPrefab, GroundHit.point, Quaternion.identity);
	}
}
