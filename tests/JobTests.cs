/*
 * Drives the scenes frame by frame through Engine, with the button up or held, and checks what
 * each scene shows and where it leads: intro to menu or attract mode, menu to the tally, tally to
 * the next level or name entry, and name entry to attract mode. MasterScript's static speed,
 * totals, lives and tables carry state from one scene to the next, so each test sets them before
 * loading its scene. Scene objects are read by name through Find and Text, and PlayerScript's
 * private fields through Private.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 1 to 6, through the example's scenes and the engine's step as the game joins them.
/// </summary>
public class JobTests : GameTest {

	/// <summary>
	/// Alpha of GUI.drawnColor; the tests expect 0 once a fade-in has finished.
	/// </summary>
	static float Fade { get { return GUI.drawnColor.a; } }

	static string Scene { get { return Engine.sceneName; } }

	[Fact]
	public void IntroFadesInCyclesTheSplashAndAFreshPressGoesToTheMenu() {
		Engine.Load("introScene");
		Run(52);
		Assert.Equal(0, Fade);

		List<string> shown = new List<string>();
		for (int i = 0; i < 52; i++) {
			Run(1);
			shown.Add(Find("Splash").renderer.material.mainTexture.name);
		}
		// Over the first 26 steps only 13 or 14 textures appear, so each lasts about two steps;
		// all 52 steps show 26 distinct ones, frame26 among them.
		Assert.InRange(shown.Take(26).Distinct().Count(), 13, 14);
		Assert.Equal(26, shown.Distinct().Count());
		Assert.Contains("frame26", shown);

		Press();
		Assert.Equal("menuScene", Scene);
	}

	[Fact]
	public void IntroLeftAloneGoesToAttractModeOnceTheSlowedIdleClipNearlyEnds() {
		Engine.Load("introScene");
		// The switch to AttractMode falls between frame 290 and frame 350, long after the fade has
		// ended.
		Run(290);
		Assert.Equal("introScene", Scene);
		Assert.Equal(0, Fade);

		Run(60);
		Assert.Equal("AttractMode", Scene);
	}

	[Fact]
	public void AButtonHeldSinceTheSceneOpenedDoesNothing() {
		MasterScript.GetScores();
		// Each scene is held down from its first frame for 200 frames; none may leave, yet each
		// still fades in.
		foreach (string scene in new[] { "introScene", "menuScene", "AttractMode" }) {
			Engine.Load(scene);
			Run(200, true);
			Assert.Equal(scene, Scene);
			Assert.Equal(0, Fade);
		}
	}

	[Fact]
	public void MenuPicksTheSpeedNearestTheMarkerAndStartsANewGame() {
		// Leftovers from an earlier game, which starting a new game must reset.
		MasterScript.totalScore = 99;
		MasterScript.levelScore = 7;
		MasterScript.lives = 3;
		MasterScript.totalLevels = 4;
		Engine.Load("menuScene");
		// The menu loads the score tables on its first frame, as the default easy row shows.
		Run(1);
		Assert.Equal("AAAAA", MasterScript.easyScores[0].name);

		Run(150);
		// With the marker near x = −4, item 2 is enlarged to 0.6 while the rest stay at 0.35; 0.6
		// is the scale Pick waits for.
		Assert.InRange(Find("Marker").transform.position.x, -4.5f, -3.5f);
		Assert.Equal(new[] { 0.35f, 0.6f, 0.35f, 0.35f, 0.35f }, new[] { "1", "2", "3", "4", "5" }.Select(n => Find(n).transform.localScale.x));
		Transform cam = Find("Camera").transform;
		// After 151 frames the camera has turned to 151 degrees, pitched 20 degrees at distance 6
		// from (0, 1.8, 0), so its height is 1.8 + 6·sin 20° ≈ 3.85; the floor's z has fallen 0.07
		// per degree from 10, to 10 − 151·0.07 = −0.57.
		Assert.Equal(151, cam.eulerAngles.y, 3);
		Assert.Equal(20, cam.eulerAngles.x, 3);
		Assert.Equal(6, Vector3.Distance(cam.position, new Vector3(0, 1.8f, 0)), 3);
		Assert.Equal(1.8f + 6 * Math.Sin(20 * Math.PI / 180), cam.position.y, 3);
		Assert.Equal(-151 * 0.07f + 10, Find("Floor").transform.position.z, 3);

		// Pressing at item 2 chooses gameSpeed 1 and resets scores and levels to 0 and lives to
		// 10.
		Run(1, true);
		Assert.Equal(1, MasterScript.gameSpeed);
		Assert.Equal(0, MasterScript.totalScore);
		Assert.Equal(0, MasterScript.levelScore);
		Assert.Equal(10, MasterScript.lives);
		Assert.Equal(0, MasterScript.totalLevels);
		Run(60, true);
		Assert.Equal("betweenLevelScene", Scene);
	}

	[Fact]
	public void AttractModeShowsTheFiveTablesPansAndAPressGoesToTheMenu() {
		// C0name and C0score fill rank 1 of the hard table, so hard1 shows ZED 500 while the other
		// tables keep their defaults.
		PlayerPrefs.SetString("C0name", "ZED");
		PlayerPrefs.SetInt("C0score", 500);
		Engine.Load("AttractMode");
		Run(10);
		Assert.Equal("1: AAAAA 100", Text("easy1"));
		Assert.Equal("10: AAAAA 10", Text("normal10"));
		Assert.Equal("1: ZED 500", Text("hard1"));
		Assert.Equal("5: AAAAA 60", Text("expert5"));
		Assert.Equal("10: AAAAA 10", Text("insane10"));
		Assert.Equal(1, Find("Camera").transform.position.x, 3);

		Run(50);
		Press();
		Assert.Equal("menuScene", Scene);
	}

	[Fact]
	public void MenuAndAttractModeTimeOutWhenLeftAlone() {
		Engine.Load("menuScene");
		// The menu stays through 940 frames and returns to the intro within the next 70; attract
		// mode stays through 1440 and returns to the menu within 70.
		Run(940);
		Assert.Equal("menuScene", Scene);
		Run(70);
		Assert.Equal("introScene", Scene);

		Engine.Load("AttractMode");
		Run(1440);
		Assert.Equal("AttractMode", Scene);
		Run(70);
		Assert.Equal("menuScene", Scene);
	}

	[Fact]
	public void TallyCountsUpTheLevelAndAPressSavesTheTotalAndLoadsTheNextLevel() {
		MasterScript.totalLevels = 2;
		MasterScript.levelScore = 300;
		MasterScript.lives = 3;
		MasterScript.totalScore = 1000;
		Engine.Load("betweenLevelScene");
		Run(1);
		Assert.Equal(new[] { "Dr Badguy's Lab", "1-2", "Dr Badguy's Lab", "1-3" }, new[] { Text("LevelName"), Text("LevelNumber"), Text("NextLevelName"), Text("NextLevelNumber") });

		// After 400 frames the tally has reached its final figures: 300 for the level, 3 lives,
		// 1000 before and 1900 after.
		Run(400);
		Assert.Equal(new[] { "300", "3", "1000", "1900" }, new[] { Text("LevelScore"), Text("Lives"), Text("OldTotal"), Text("NewTotal") });
		Assert.Equal("betweenLevelScene", Scene);

		// A press and then 140 frames load Level03, store the new total and raise lives from 3 to
		// 5 and totalLevels from 2 to 3.
		Run(1, true);
		Run(140);
		Assert.Equal("Level03", Scene);
		Assert.Equal(1900, MasterScript.totalScore);
		Assert.Equal(5, MasterScript.lives);
		Assert.Equal(3, MasterScript.totalLevels);
	}

	[Fact]
	public void TallyFirstVisitGoesOnAloneAndTheLastLevelWinsWithLivesCappedAt15() {
		Engine.Load("betweenLevelScene");
		Run(1);
		// On a first visit the current-level texts are empty and 1-1 is next; the scene leaves by
		// itself between frame 161 and 181, with 10 lives.
		Assert.Equal(new[] { "", "", "Dr Badguy's Lab", "1-1" }, new[] { Text("LevelName"), Text("LevelNumber"), Text("NextLevelName"), Text("NextLevelNumber") });
		Run(160);
		Assert.Equal("betweenLevelScene", Scene);
		Run(20);
		Assert.Equal("Level01", Scene);
		Assert.Equal(10, MasterScript.lives);

		MasterScript.GetScores();
		MasterScript.totalLevels = 5;
		MasterScript.levelScore = 50;
		MasterScript.lives = 14;
		Engine.Load("betweenLevelScene");
		Run(1);
		// After level 5 the next texts announce the win, and the press leads to enterName; lives
		// would go from 14 to 16 but stop at 15.
		Assert.Equal(new[] { "Sewer Escape", "2-2", "YOU WON!", "GRATZ! :D" }, new[] { Text("LevelName"), Text("LevelNumber"), Text("NextLevelName"), Text("NextLevelNumber") });
		Run(100);
		Run(1, true);
		Run(140);
		Assert.Equal("enterName", Scene);
		Assert.Equal(15, MasterScript.lives);
	}

	[Fact]
	public void LevelShowsTheHudAndLivesAndSteersByTheButton() {
		MasterScript.gameSpeed = 2;
		MasterScript.lives = 12;
		MasterScript.totalScore = 340;
		Engine.Load("Level02");
		Run(1);
		Assert.Equal("Level Score: 0", Text("HUD_totalscore"));
		Assert.Equal("1 x Combo: 0", Text("HUD_comboscore"));
		Assert.Equal("Total Score: 340", Text("HUD_realtotalscore"));
		for (int i = 1; i <= 15; i++) {
			Assert.Equal(i <= 12, Find("Life" + i).renderer.enabled);
		}

		PlayerScript player = (PlayerScript)Find("Player").GetComponent("PlayerScript");
		// At gameSpeed 2 the player's targetSpeed is 17, and 12 of the 15 life icons are enabled.
		Assert.Equal(17f, Private(player, "targetSpeed").GetValue(player));
		Private(player, "holdDirection").SetValue(player, new Vector3(1, 0, 0));
		Private(player, "releaseDirection").SetValue(player, new Vector3(0, 0, 1));
		// While held, the player moves along holdDirection only, so z stays 0 and the model keeps
		// yaw 0; after release it follows releaseDirection, turns the model to 270 and the release
		// arrow to −90, and its speed settles between 16.9 and 17.
		Run(50, true);
		Vector3 held = Find("Player").transform.position;
		Assert.True(held.x > 1 && held.z == 0);
		Assert.Equal(0, Find("PlayaModel").transform.eulerAngles.y, 1);

		Run(50);
		Vector3 released = Find("Player").transform.position;
		Assert.True(released.z > 1);
		Assert.Equal(270, Find("PlayaModel").transform.eulerAngles.y, 1);
		Assert.Equal(0, Find("ArrowHOLD").transform.localEulerAngles.x, 1);
		Assert.Equal(-90, Find("ArrowRelease").transform.localEulerAngles.x, 1);
		Assert.InRange((float)Private(player, "currentSpeed").GetValue(player), 16.9f, 17);
	}

	/// <summary>
	/// Lets the selector circle with the button up until the item is enlarged, a little past its
	/// edge, then presses and releases.
	/// </summary>
	static void Pick(string item) {
		// Gives up after 400 frames if the item never reaches 0.6 and presses anyway.
		for (int i = 0; i < 400 && Find(item).transform.localScale.x != 0.6f; i++) {
			Run(1);
		}
		Run(2);
		Run(1, true);
		Run(1);
	}

	/// <summary>
	/// Enters name entry after a fifth level with the given total, with the score tables loaded
	/// first, and lets it run 60 frames.
	/// </summary>
	void EnterName(int total) {
		MasterScript.GetScores();
		MasterScript.totalScore = total;
		MasterScript.totalLevels = 5;
		Engine.Load("enterName");
		Run(60);
	}

	[Fact]
	public void NameEntryKeepsTheLettersAndEnterSavesThemToAttractMode() {
		// At the default speed 75 ranks fourth in the easy table, below 80, so it appears as
		// easy4, keeps level 5 and is saved under A3name.
		EnterName(75);
		foreach (string letter in new[] { "A", "B", "C", "D", "E" }) {
			Pick(letter);
		}
		Assert.Equal("ABCDE", Text("Input1") + Text("Input2") + Text("Input3") + Text("Input4") + Text("Input5"));

		Pick("Enter");
		Run(60);
		Assert.Equal("AttractMode", Scene);
		Assert.Equal("4: ABCDE 75", Text("easy4"));
		Assert.Equal(5, MasterScript.easyScores[3].level);
		Assert.Equal("ABCDE", PlayerPrefs.GetString("A3name", ""));
	}

	[Fact]
	public void BackClearsTheSlotAndStepsBackButDoesNothingAtTheFirstSlot() {
		EnterName(75);
		// Back at the first slot changes nothing, so A and B still land in slots 1 and 2.
		Pick("Back");
		Pick("A");
		Pick("B");
		Assert.Equal("AB", Text("Input1") + Text("Input2"));
		Pick("Back");
		// Back blanks slot 2 to a space, so the saved name is A and four spaces, and easy4 shows
		// five spaces before 75.
		Assert.Equal("A  ", Text("Input1") + Text("Input2") + Text("Input3"));

		Pick("Enter");
		Run(60);
		Assert.Equal("4: A     75", Text("easy4"));
	}

	[Fact]
	public void ATotalThatIsNoHighscoreGoesStraightToAttractMode() {
		// 10 only ties the easy table's last row, so it is no highscore and the scene passes to
		// AttractMode within 60 frames.
		EnterName(10);
		Assert.Equal("AttractMode", Scene);
	}
}
