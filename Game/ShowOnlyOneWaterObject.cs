/// <summary>
/// Shows exactly one of two water renderers, the near one or the far one. Entering the trigger
/// selects near and leaving it selects far, while Awake applies the inspector value of near.
/// </summary>
[System.Serializable]
public class ShowOnlyOneWaterObject : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject nearWaterObject;
	public UnityEngine.GameObject farWaterObject;
	public bool near;

	public virtual void Awake()
	{
		UpdateVisibility();
	}
	public virtual void OnTriggerEnter()
	{
		near = true;
		UpdateVisibility();
	}
	public virtual void OnTriggerExit()
	{
		near = false;
		UpdateVisibility();
	}
	public virtual void UpdateVisibility()
	{
		nearWaterObject.renderer.enabled = near;
		farWaterObject.renderer.enabled = !near;
	}
}
