// Stand-in for Unity's coroutine types: Coroutine (a running routine the Engine resumes each frame),
// YieldInstruction and WaitForSeconds (waits in scaled time, so Time.timeScale 0 holds it).
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int waitFrame;
		internal double waitUntil;
		internal Coroutine waitFor;
		internal bool done;

		internal Coroutine() { }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
