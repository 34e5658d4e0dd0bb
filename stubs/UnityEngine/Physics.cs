// Stand-ins for UnityEngine's colliders, legacy particle emitters, particle system, renderer and
// material: nothing simulates or draws here, the state is kept. Triggers are sent by the host.
namespace UnityEngine
{
	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class EllipsoidParticleEmitter : ParticleEmitter
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Material : Object
	{
		public int renderQueue;

		public Material(Material source)
		{
			renderQueue = source.renderQueue;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		Material instance;

		public Material material
		{
			get { return instance != null ? instance : sharedMaterial; }
			set { instance = value; }
		}
	}
}
