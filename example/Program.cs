// Does the engine's part for the game in src/: builds the objects that each scene's scripts look
// up, runs the steps with the button fed from standard input, and prints what a player would see.
// Input, a line at a time: "N" runs N steps with the button up, "N hold" with it held.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

Scenes.Register();
// Any later scene starts with the state a level leaves: "name=value" sets a MasterScript field,
// and the tables are loaded as the menu loads them.
for (int i = 1; i < args.Length; i++) {
	string[] kv = args[i].Split('=');
	typeof(MasterScript).GetField(kv[0]).SetValue(null, int.Parse(kv[1]));
}
MasterScript.GetScores();
Engine.Load(args.Length > 0 ? args[0] : "introScene");
string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	int n;
	if (words.Length == 0 || !int.TryParse(words[0], out n)) {
		Console.WriteLine("expected: N, or N hold");
		continue;
	}
	Input.held = words.Length > 1 && words[1] == "hold";
	for (int i = 0; i < n; i++) {
		Engine.Step();
	}
	Console.WriteLine(Scenes.Show());
}

/// <summary>
/// The plainest layout of each scene that src/ loads by name. Art is blank placeholders.
/// </summary>
public static class Scenes {

	public static void Register() {
		Engine.Register("introScene", () => {
			Script<IntroScript>(Make("Intro", 0, 0, 0)).gameObject.AddComponent<Animation>().AddClip("Idle", 4);
			Script<SplashScript>(Make("Splash", 0, 0, 0));
		});
		Engine.Register("menuScene", () => {
			Script<MenuScript>(Make("Marker", 0, 0, 0));
			for (int i = 1; i <= 5; i++) {
				Make(i.ToString(), i * 4 - 12, 0, 0);
			}
			Script<menuCam>(Make("Camera", 0, 0, 0));
			Script<menuFloor>(Make("Floor", 0, 0, 0));
		});
		Engine.Register("AttractMode", () => {
			Script<AttractScript>(Make("Attract", 0, 0, 0));
			string[] tables = { "easy", "normal", "hard", "expert", "insane" };
			for (int t = 0; t < tables.Length; t++) {
				for (int i = 1; i <= 10; i++) {
					Text(tables[t] + i, t * 10, -i, "");
				}
			}
			Script<AttractCam>(Make("Camera", 0, 0, -10));
		});
		Engine.Register("betweenLevelScene", () => {
			Script<scoresScript>(Make("Tally", 0, 0, 0));
			string[] labels = { "NextLevelName", "NextLevelNumber", "LevelName", "LevelNumber", "LevelScore", "Lives", "OldTotal", "NewTotal" };
			for (int i = 0; i < labels.Length; i++) {
				Text(labels[i], 0, -i, "");
			}
		});
		for (int level = 1; level <= 5; level++) {
			Engine.Register("Level0" + level, () => {
				Script<PlayerScript>(Make("Player", 0, 0, 0)).gameObject.AddComponent<CharacterController>();
				Text("HUD_comboscore", -6, 4, "");
				Text("HUD_totalscore", 0, 4, "");
				Text("HUD_realtotalscore", 6, 4, "");
				for (int i = 1; i <= 15; i++) {
					Make("Life" + i, i - 8, -4, 0);
				}
				Make("ArrowHOLD", -6, -4, 0);
				Make("ArrowRelease", 6, -4, 0);
				Make("PartsRed", 0, 0, 0).AddComponent<ParticleEmitter>();
				Make("PartsBlue", 0, 0, 0).AddComponent<ParticleEmitter>();
				Make("PlayaModel", 0, 0, 0);
			});
		}
		Engine.Register("enterName", () => {
			Script<NameScript>(Make("Selector", 0, 4, 0));
			for (int i = 1; i <= 5; i++) {
				Text("Input" + i, i - 3, 0, " ");
			}
			string[] items = new string[28];
			for (int i = 0; i < 26; i++) {
				items[i] = ((char)('A' + i)).ToString();
			}
			items[26] = "Back";
			items[27] = "Enter";
			for (int i = 0; i < items.Length; i++) {
				float a = i * 2 * Mathf.PI / items.Length;
				Make(items[i], 4 * Mathf.Sin(a), 4 * Mathf.Cos(a), 0);
			}
		});
	}

	static GameObject Make(string name, float x, float y, float z) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<Renderer>();
		return o;
	}

	static void Text(string name, float x, float y, string text) {
		Make(name, x, y, 0).AddComponent<TextMesh>().text = text;
	}

	/// <summary>
	/// Puts the script on the object, with a blank placeholder for each of its textures.
	/// </summary>
	static T Script<T>(GameObject o) where T : MonoBehaviour, new() {
		T script = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.FieldType == typeof(Texture2D)) {
				f.SetValue(script, new Texture2D(1, 1) { name = f.Name });
			}
		}
		return script;
	}

	/// <summary>
	/// The scene's name, the fade overlay's alpha, and each object as a player would see it.
	/// </summary>
	public static string Show() {
		string s = string.Format(CultureInfo.InvariantCulture, "{0}  fade {1:0.00}", Engine.sceneName, GUI.drawnColor.a);
		foreach (GameObject o in Engine.Objects) {
			Vector3 p = o.transform.position, k = o.transform.localScale;
			Renderer r = o.renderer;
			s += string.Format(CultureInfo.InvariantCulture, "\n  {0} ({1:0.00}, {2:0.00}, {3:0.00})", o.name, p.x, p.y, p.z);
			TextMesh text = (TextMesh)o.GetComponent("TextMesh");
			if (text != null) {
				s += " \"" + text.text + "\"";
			}
			if (r != null && !r.enabled) {
				s += " hidden";
			}
			if (k.x != 1 || k.y != 1 || k.z != 1) {
				s += string.Format(CultureInfo.InvariantCulture, " scale {0:0.##}", k.x);
			}
			if (r != null && r.material.mainTexture != null) {
				s += " texture " + r.material.mainTexture.name;
			}
		}
		return s;
	}
}
