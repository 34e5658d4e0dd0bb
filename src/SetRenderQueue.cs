/*
 * Forces a render queue on this object's renderer, or on the ParticleSystem's renderer if that is
 * where it is.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour {
	
	public int renderQueue;
	
	private Material mMat;
	private Renderer ren;
	
	// Use this for initialization
	void Start () {
		ren = GetComponent<Renderer>();
		if(ren == null)
		{
			ParticleSystem particleSystem = GetComponent<ParticleSystem>();
			if(particleSystem != null)
			{
				ren = particleSystem.GetComponent<Renderer>();
				
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(ren != null)
		{
			Material oldMat = mMat;
			// Each frame this clones the shared material with the chosen queue and destroys the
			// clone from the frame before, so only one clone is alive; OnDestroy removes the last
			// one.
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;
			ren.material = mMat;
			if( oldMat != null )
			{
				Destroy ( oldMat);
			}
		}
	}
	
	void OnDestroy()
	{
		if( mMat != null )
		{
			Destroy ( mMat);
		}
	}
	
}
