// Stand-in for the Unity engine, which is not here: only the members the scripts in src/ use,
// plus the engine's part that runs them (AddComponent, SendMessage). No physics, no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}

	public class Object {
		public string name;
		bool destroyed;

		// False for null, a destroyed object, and a component whose GameObject was destroyed
		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed && (!(o is Component c) || c.gameObject);
		}

		public static void Destroy (Object obj) {
			obj.destroyed = true;
		}
	}

	public class GameObject : Object {
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (var c in components)
				if (c is T t)
					return t;
			return null;
		}

		// Calls the named method, private or not, on every component that has it
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToArray()) {
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Vector3 position;
		Vector3 euler;

		// Each angle is kept in 0..360, as the engine reads them back
		public Vector3 eulerAngles {
			get { return euler; }
			set { euler = new Vector3(Mathf.Wrap(value.x), Mathf.Wrap(value.y), Mathf.Wrap(value.z)); }
		}

		// Turns forward, Quaternion.Euler(eulerAngles) * Vector3.forward, to point at the target
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			float yaw = MathF.Atan2(d.x, d.z) * 180f / MathF.PI;
			float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * 180f / MathF.PI;
			eulerAngles = new Vector3(pitch, yaw, 0f);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString () { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		System.Numerics.Quaternion q;

		// Rotates z degrees about z, then x about x, then y about y, as the engine does
		public static Quaternion Euler (float x, float y, float z) {
			const float rad = MathF.PI / 180f;
			return new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 v) {
			var r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), rotation.q);
			return new Vector3(r.X, r.Y, r.Z);
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Clamp(t, 0f, 1f);
		}

		// Lerps the short way round, so 350 to 10 passes through 0
		public static float LerpAngle (float a, float b, float t) {
			float delta = Wrap(b - a);
			if (delta > 180f)
				delta -= 360f;
			return a + delta * Clamp(t, 0f, 1f);
		}

		internal static float Wrap (float angle) {
			return (angle % 360f + 360f) % 360f;
		}
	}

	public static class Time {
		// Set by whoever plays the engine's part, once a frame
		public static float deltaTime = 0.02f;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) {
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	public class AudioClip : Object { }

	// The sound device's stand-in: keeps the clips played, in order
	public class AudioSource : Behaviour {
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip clip) {
			played.Add(clip);
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collision {
		public readonly GameObject gameObject;

		public Collision (GameObject gameObject) {
			this.gameObject = gameObject;
		}
	}
}
