using UnityEngine;

[System.Serializable]
public class ParticleRenderScript : MonoBehaviour
{
	/*	
		This script illustrates some of the various 
		ParticleRenderModes.
		
		BillBoard - makes all particles face the camera.
		StreTched - makes all particles face their velocity vector
		HorizontalBillboard - makes the particles behave like 
			horizontal billboards, like e.g an explosion or a splash.
		VertiaclBillboard - lets particles behave like vertical billboards, like 
			e.g a fire sparks or Shuriken.
	*/
			
	[System.NonSerialized]
	public static int particleIndex = 0;
	private ParticleRenderer pr;
	private ParticleEmitter pe;

	public Material[] mats;

	public virtual void Start ()
	{
		pr = (ParticleRenderer)GetComponent("ParticleRenderer");
		//Particle emitter for Shuriken and Sparks
		pe = (ParticleEmitter)GetComponent ("EllipsoidParticleEmitter");

		if (pe == null)
			print ("pe is null");
	}

	/// <summary>
	/// Runs every frame and reapplies the chosen style, so a change to the shared particleIndex
	/// shows on the next frame. Values other than 0, 1 or 2 change nothing and the last style
	/// stays.
	/// </summary>
	public virtual void Update ()
	{
		//Billboard
		if (particleIndex == 0) {
			pr.particleRenderMode = ParticleRenderMode.Billboard;
			// mats needs at least two entries, since styles 0 and 1 read slots 0 and 1.
			pr.material = mats[0];
			pe.particleEmitter.minEnergy = 1.5f;
			pe.particleEmitter.maxEnergy = 2;
			pe.particleEmitter.minSize = 1;
			pe.particleEmitter.maxSize = 2;
			pe.particleEmitter.minEmission = 20;
			pe.particleEmitter.maxEmission = 30;
		}
		//Horizontal Billboard
		else if (particleIndex == 1) {
			pr.particleRenderMode = ParticleRenderMode.HorizontalBillboard;
			pr.material = mats[1];
			pe.particleEmitter.minEnergy = 0.1f;
			pe.particleEmitter.maxEnergy = 0.2f;
			pe.particleEmitter.minSize = 0.01f;
			pe.particleEmitter.maxSize = 0.03f;
			// Emission of 0.25 to 0.5 per second gives about one particle every 2 to 4 seconds.
			pe.particleEmitter.minEmission = 0.25f;
			pe.particleEmitter.maxEmission = 0.5f;
		}
		//Vertical Billboard
		else if (particleIndex == 2)
		{
			// Only the mode changes here; the material and emitter values stay as the previous
			// style left them.
			pr.particleRenderMode = ParticleRenderMode.VerticalBillboard;
		}
			
	}
}
