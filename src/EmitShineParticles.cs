/*
 * Turns on the attached ParticleEmitter for one second through Invoke and plays a sparkle sound.
 * The instance is set in Start or found by a scene search on first access.
 */
using UnityEngine;

public class EmitShineParticles : MonoBehaviour 
{

	static EmitShineParticles instance;

	void Start ()
	{
		instance=this;
	}
	
	public static EmitShineParticles Instance
	{
		get
		{
			if(instance == null)
			{
				instance = GameObject.FindObjectOfType(typeof(EmitShineParticles)) as EmitShineParticles;
			}
			return instance;
		}
		set{instance=value;}
	}
	public void EmitTheParticles()
	{
		ParticleEmitter emitter=GetComponent<ParticleEmitter>();
		emitter.emit=true;
		Invoke("StopEmittingParticles",1f);
		Singleton<SoundManager>.Instance.PlaySparkleSound();

	}
	void StopEmittingParticles()
	{
		ParticleEmitter emitter=GetComponent<ParticleEmitter>();
		emitter.emit=false;
	}
}
