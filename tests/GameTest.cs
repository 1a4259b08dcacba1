using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// MasterScript's fields and PlayerPrefs are shared: each test starts from a fresh game with its
/// own empty PlayerPrefs file, and the tests run one at a time.
/// </summary>
public abstract class GameTest : IDisposable {
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

	protected GameTest() {
		PlayerPrefs.path = prefs;
		MasterScript.gameSpeed = 0;
		MasterScript.totalScore = 0;
		MasterScript.totalLevels = 0;
		MasterScript.lives = 10;
		MasterScript.levelScore = 0;
		MasterScript.easyScores = new MasterScript.highscore[10];
		MasterScript.normalScores = new MasterScript.highscore[10];
		MasterScript.hardScores = new MasterScript.highscore[10];
		MasterScript.expertScores = new MasterScript.highscore[10];
		MasterScript.insaneScores = new MasterScript.highscore[10];
		Input.held = false;
		Scenes.Register();
	}

	public void Dispose() {
		File.Delete(prefs);
	}

	protected static void Run(int steps, bool hold = false) {
		Input.held = hold;
		for (int i = 0; i < steps; i++) {
			Engine.Step();
		}
	}

	/// <summary>
	/// Lets go of the button for a step, then presses it for as long as a fade-out takes.
	/// </summary>
	protected static void Press() {
		Run(1);
		Run(60, true);
	}

	protected static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	protected static string Text(string name) {
		return ((TextMesh)Find(name).GetComponent("TextMesh")).text;
	}

	protected static FieldInfo Private(object script, string name) {
		return script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
	}
}
