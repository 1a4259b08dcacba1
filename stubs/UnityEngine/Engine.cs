// Stand-in for the Unity engine: the scene loader and the fixed step that drives the scripts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host registers a builder for each scene name. Each step advances the time by 0.02 s,
	/// runs each script's Start once before its first step, then FixedUpdate, Update, the
	/// animations and OnGUI; a LoadLevel asked for during the step is carried out after it.
	/// </summary>
	public static class Engine {
		public const float step = 0.02f;
		public static string sceneName;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string pending;
		internal static int steps;
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();

		public static IList<GameObject> Objects { get { return objects; } }

		public static void Register(string scene, Action build) {
			builders[scene] = build;
		}

		/// <summary>
		/// Drops the objects of the scene now loaded and builds the named one.
		/// </summary>
		public static void Load(string scene) {
			objects.Clear();
			pending = null;
			sceneName = scene;
			builders[scene]();
		}

		public static void Step() {
			steps++;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour) {
						scripts.Add((MonoBehaviour)c);
					}
				}
			}
			foreach (MonoBehaviour s in scripts) {
				if (!s.started) {
					s.started = true;
					Call(s, "Start");
				}
			}
			foreach (MonoBehaviour s in scripts) {
				Call(s, "FixedUpdate");
			}
			foreach (MonoBehaviour s in scripts) {
				Call(s, "Update");
			}
			foreach (GameObject o in objects) {
				Animation a = (Animation)o.GetComponent(typeof(Animation));
				if (a != null) {
					foreach (AnimationState state in a.states.Values) {
						state.time += step * state.speed;
					}
				}
			}
			foreach (MonoBehaviour s in scripts) {
				Call(s, "OnGUI");
			}
			if (pending != null) {
				Load(pending);
			}
		}

		static void Call(MonoBehaviour script, string method) {
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null) {
				m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public static class Time {
		public static float time { get { return Engine.steps * Engine.step; } }
		public static float deltaTime { get { return Engine.step; } }
	}

	public static class Input {
		/// <summary>
		/// Whether the one button is held; the host sets it.
		/// </summary>
		public static bool held;

		public static bool GetButton(string name) {
			return name == "Button" && held;
		}
	}

	public static class Application {
		/// <summary>
		/// Asks for that scene; it is loaded after the current step.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.pending = name;
		}
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
	}

	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);
		/// <summary>
		/// The colour of the last texture drawn, so that the host can show the fade.
		/// </summary>
		public static Color drawnColor;

		public static void DrawTexture(Rect position, Texture2D image) {
			drawnColor = color;
		}
	}
}
