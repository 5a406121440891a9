// Stand-in for the Unity engine's physics, animation, sound, camera and GUI components. There is no
// physics simulation, renderer or sound: they keep and record what they are asked for.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// A box around its transform (no rotation), of the size the host gives it.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	// Keeps the force, mass and gravity flag it is given.
	public class Rigidbody : Component
	{
		public Vector3 force;

		public bool useGravity { get; set; } = true;

		public float mass { get; set; } = 1;

		public void AddForce(Vector3 force) => this.force = this.force + force;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		// The nearest active collider in front of the origin; one around the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			var d = direction.normalized;
			var nearest = float.MaxValue;
			foreach (var collider in Engine.Scene.Where(g => g.active).SelectMany(g => g.components.OfType<Collider>()))
			{
				float near = float.MinValue, far = float.MaxValue;
				var center = collider.transform.position;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float low = center[i] - collider.size[i] / 2, high = center[i] + collider.size[i] / 2;
					if (d[i] == 0)
					{
						if (origin[i] < low || origin[i] > high)
							near = float.MaxValue;
						continue;
					}
					float t1 = (low - origin[i]) / d[i], t2 = (high - origin[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near >= 0 && near <= far && near < nearest)
				{
					nearest = near;
					hitInfo = new RaycastHit { collider = collider, point = origin + d * near };
				}
			}
			return nearest < float.MaxValue;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
	}

	public class AnimationClip : Object
	{
		// Set by the host's part: how long the clip plays at speed 1.
		public float length { get; set; }
	}

	public class AnimationState
	{
		internal AnimationClip clip;

		public float speed { get; set; } = 1;
	}

	// Plays a clip for its length at its state's speed, in scaled time.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;
		double started;

		// The host's part gives the animation its clips, as the scene does.
		public void AddClip(AnimationClip clip) => states[clip.name] = new AnimationState { clip = clip };

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : null;

		public bool isPlaying => playing != null && (Engine.time - started) * playing.speed < playing.clip.length;

		public void Play(string animation)
		{
			if (states.TryGetValue(animation, out var state))
			{
				playing = state;
				started = Engine.time;
			}
		}

		public void CrossFade(string animation) => Play(animation);

		internal override Component CopyTo(GameObject owner)
		{
			var copy = (Animation)base.CopyTo(owner);
			copy.states = states.ToDictionary(s => s.Key, s => new AnimationState { clip = s.Value.clip, speed = s.Value.speed });
			copy.playing = null;
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	// Records whether it plays, its volume and every one-shot clip.
	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get; private set; }

		public float volume { get; set; } = 1;

		public void Play() => isPlaying = true;

		public void Pause() => isPlaying = false;

		public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
	}

	// Draws nothing: records each drawn rect in Engine.Drawn; a repeat button is down while the
	// host's held pointer is inside it.
	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static bool RepeatButton(Rect position, Texture image) => Engine.Pointer is Vector3 p && position.Contains(p);

		public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add(position);
	}

	public static class Debug
	{
		// Drawn only in the editor's scene view; nothing to do here.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public readonly float min, max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class RawImage : MonoBehaviour
	{
	}
}

// The ads part of the engine: EnemyMove names the namespace and calls nothing in it.
namespace UnityEngine.Advertisements
{
}
