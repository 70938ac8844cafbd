// Stand-ins for Unity's built-in components that draw, sound or animate. Here they only keep their state
// for the scripts, host and tests to read: Renderer (enabled, material), MeshRenderer, SkinnedMeshRenderer,
// Light (intensity), AudioSource (clip, isPlaying, last one-shot), Animator (current state name),
// Animation (last clip played, isPlaying), ParticleSystem (isPlaying, maxParticles). Nothing is drawn,
// heard or animated; clips never end by themselves.
namespace UnityEngine
{
	public class Renderer : Component
	{
		bool on = true;

		public bool enabled { get { return on; } }
		internal override bool IsOn { get { return on; } }
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public sealed class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;

		/// <summary>True from Play until Stop (sounds never end here).</summary>
		public bool isPlaying { get; private set; }
		/// <summary>The clip last given to PlayOneShot (stand-in only).</summary>
		public AudioClip LastOneShot { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip shot) { LastOneShot = shot; }

		internal override void EngineAwake() { if (playOnAwake && clip != null) isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		/// <summary>The state last asked by Play or PlayInFixedTime (stand-in only), null before.</summary>
		public string CurrentState { get; private set; }

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { CurrentState = stateName; }
		public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity) { CurrentState = stateName; }
	}

	public sealed class Animation : Behaviour
	{
		/// <summary>The clip last played (stand-in only), null before.</summary>
		public string LastClip { get; private set; }
		public bool isPlaying { get; private set; }

		public bool Play(string animation) { LastClip = animation; isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}

	public sealed class ParticleSystem : Component
	{
		public bool playOnAwake = true;
		public int maxParticles = 1000;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop(bool withChildren) { Each(withChildren, false); }

		void Each(bool withChildren, bool play)
		{
			if (!withChildren) { isPlaying = play; return; }
			foreach (ParticleSystem ps in go.GetComponentsInChildren<ParticleSystem>(true)) ps.isPlaying = play;
		}

		internal override void EngineAwake() { if (playOnAwake) isPlaying = true; }
	}
}
