// Stand-ins for small outside libraries: SWS (Simple Waypoint System) splineMove, ex2D sprite
// animation (exSpriteAnimation, namespace ex2D.Detail), iTween (AudioTo), the A* pathfinding
// project (AIPath) and the SM_TransRimShaderIrisator shader script. They hold state; nothing moves.
using UnityEngine;

namespace SWS
{
	// Moves its object along a path; here it only holds the speed and whether it was stopped.
	public class splineMove : MonoBehaviour
	{
		public float speed = 5f;
		public bool stopped;

		public void Stop()
		{
			stopped = true;
		}
	}
}

namespace ex2D.Detail
{
	// The game only imports this namespace.
	internal static class Imported
	{
	}
}

// A played clip counts as playing until another is played or Stop ends it.
public class exSpriteAnimation : MonoBehaviour
{
	public string playing;

	public void Play(string name)
	{
		playing = name;
	}

	public bool IsPlaying(string name)
	{
		return playing == name;
	}

	public void Stop()
	{
		playing = null;
	}
}

public static class iTween
{
	// Sets the target's AudioSource to the end values at once; no tween runs.
	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		AudioSource source = target.GetComponent(typeof(AudioSource)) as AudioSource;
		if (source == null) return;
		source.volume = volume;
		source.pitch = pitch;
	}
}

public class AIPath : MonoBehaviour
{
	public float speed = 3f;
}

public class SM_TransRimShaderIrisator : MonoBehaviour
{
	public float topStr;
	public float botStr;
}
