// Stand-in for the engine's audio (AudioSource, AudioListener): nothing is heard, a source only
// keeps time.
namespace UnityEngine
{
	public class AudioListener : Behaviour { }

	// Play makes isPlaying true for one second, or until Stop for a looping source.
	public class AudioSource : Behaviour
	{
		public float pitch = 1, volume = 1;
		public bool loop;
		private double endsAt = -1;

		public bool isPlaying { get { return endsAt >= 0 && (loop || Time.now < endsAt); } }
		public void Play() { endsAt = Time.now + 1; }
		public void Stop() { endsAt = -1; }
	}
}
