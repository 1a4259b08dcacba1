// Stand-in for the Unity engine: saved settings, kept in a JSON file between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

	/// <summary>
	/// Holds int and string settings read lazily from a JSON file; every Set rewrites the file at
	/// once, unlike Unity, which writes on quit or on PlayerPrefs.Save.
	/// </summary>
	public static class PlayerPrefs {
		class Store {
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "UnityEngine-standin", "PlayerPrefs.json");
		static Store store;

		/// <summary>
		/// The file the settings are kept in. Setting it reads them afresh from there.
		/// </summary>
		public static string path {
			get { return file; }
			set { file = value; store = null; }
		}

		static Store Load() {
			if (store == null) {
				store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
			}
			return store;
		}

		static void Save() {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllText(file, JsonSerializer.Serialize(store));
		}

		public static int GetInt(string key, int defaultValue) {
			int value;
			return Load().ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue) {
			string value;
			return Load().strings.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Load().ints[key] = value;
			Save();
		}

		public static void SetString(string key, string value) {
			Load().strings[key] = value;
			Save();
		}
	}
}
