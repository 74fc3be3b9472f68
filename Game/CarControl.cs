using UnityEngine;

[System.Serializable]
public class CarControl : MonoBehaviour {

	/// <summary>
	/// "D" while the Vertical axis is pushed forward, "R" while pulled back, "N" otherwise.
	/// </summary>
	public virtual string getGear () {
		float vertical = Input.GetAxisRaw("Vertical");
		if (vertical > 0)
			return "D";
		if (vertical < 0)
			return "R";
		return "N";
	}
}
