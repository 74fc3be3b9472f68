/*
 * Unity component whose virtual Start and Update hooks are empty, for subclasses to override.
 */
using UnityEngine;

[System.Serializable]
public class RenderScript : MonoBehaviour 
{
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}
}
