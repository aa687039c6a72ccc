// Stands in for the Unity engine's built-in components and assets. Sound, animation, rendering and physics are
// not simulated: each member only holds its state (what plays, with which settings, which forces were added).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public string name;
        public float speed = 1;
    }

    /// <summary>Legacy animation: clips are added by name (AddClip); Play/CrossFade record the clip playing.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public AnimationClip clip;

        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : null;
        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { name = newName };

        public bool Play()
        {
            if (clip == null) return false;
            if (!states.ContainsKey(clip.name)) AddClip(clip, clip.name);
            return Play(clip.name);
        }
        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation))
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            playing = animation;
            return true;
        }
        public void CrossFade(string animation, float fadeLength) => Play(animation);
        public void Rewind(string name) { } // no playback time is kept
        public bool IsPlaying(string name) => playing == name;

        internal override void AfterClone() =>
            states = states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, speed = p.Value.speed });
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        /// <summary>Stand-in state: the sums of the forces and torques added.</summary>
        public Vector3 force, torque;
        public void AddForce(Vector3 f) => force += f;
        public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
        public void AddTorque(float x, float y, float z) => torque += new Vector3(x, y, z);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>Physics.Raycast tests its box (center and size in local space); other colliders count as a unit box.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class CharacterController : Collider
    {
        public Vector3 velocity;
    }

    /// <summary>Passed to OnCollisionEnter; the host fills collider.</summary>
    public class Collision
    {
        public Collider collider;
        public Transform transform => collider.transform;
        public GameObject gameObject => collider.gameObject;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out Color c) ? c : default;
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled = true;
        public Material material { get => mat ??= new Material(); set => mat = value; }
        internal override void AfterClone() => mat = null; // each clone gets its own material, as Renderer.material gives
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
