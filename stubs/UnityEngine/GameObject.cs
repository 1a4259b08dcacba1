// Stand-in for the Unity engine: scene objects and the components that src/ looks up on them.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject {
		public string name;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// Makes an object in the scene now loaded, with a transform at the origin.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		/// <summary>
		/// The object of that name in the scene now loaded, or null.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	/// <summary>
	/// A script. The engine calls its Start, FixedUpdate, Update and OnGUI by name.
	/// </summary>
	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Vector3 angles;

		/// <summary>
		/// Kept within 0..360 on each axis, as the engine reads them back.
		/// </summary>
		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		static float Wrap(float a) {
			a %= 360;
			return a < 0 ? a + 360 : a;
		}

		/// <summary>
		/// Moves along the object's own axes: the offset is turned about z, then x, then y by
		/// eulerAngles (y is up, z forward).
		/// </summary>
		public void Translate(float x, float y, float z) {
			double r = angles.z * Math.PI / 180, p = angles.x * Math.PI / 180, h = angles.y * Math.PI / 180;
			double x1 = x * Math.Cos(r) - y * Math.Sin(r), y1 = x * Math.Sin(r) + y * Math.Cos(r);
			double y2 = y1 * Math.Cos(p) - z * Math.Sin(p), z2 = y1 * Math.Sin(p) + z * Math.Cos(p);
			double x3 = x1 * Math.Cos(h) + z2 * Math.Sin(h), z3 = z2 * Math.Cos(h) - x1 * Math.Sin(h);
			position = position + new Vector3((float)x3, (float)y2, (float)z3);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material {
		public Texture2D mainTexture;
	}

	/// <summary>
	/// A blank placeholder texture: only its name.
	/// </summary>
	public class Texture2D {
		public string name;

		public Texture2D(int width, int height) {
		}
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class ParticleEmitter : Component {
	}

	public class CharacterController : Component {
	}

	public class Animation : Component {
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return states[name]; } }

		/// <summary>
		/// Adds a clip of that length in seconds, playing from its start.
		/// </summary>
		public void AddClip(string name, float length) {
			states[name] = new AnimationState { length = length };
		}
	}

	public class AnimationState {
		public float speed = 1;
		public float time;
		public float length;

		public float normalizedTime { get { return time / length; } }
	}
}
