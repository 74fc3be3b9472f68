/// <summary>
/// Component whose start, update and trigger-exit handlers all do nothing.
/// </summary>
[System.Serializable]
public class TunnelEntryScript : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnTriggerExit( UnityEngine.Collider other )
	{
	}
}
