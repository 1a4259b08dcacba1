/*
 * Checks MasterScript's five top-ten tables through PlayerPrefs: the defaults when nothing is
 * saved, strict beating, ranked insertion and reading saved rows back. gameSpeed picks the table
 * (1 normal, 2 hard, 4 insane here), and a new row keeps totalLevels as its level.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Job 7: the five top-ten tables through MasterScript and PlayerPrefs.
/// </summary>
public class HighScoreTests : GameTest {

	/// <summary>
	/// Writes each row as name, score and level, and ends every row with a comma.
	/// </summary>
	static string Rows(MasterScript.highscore[] table) {
		string s = "";
		foreach (MasterScript.highscore row in table) {
			s += row.name + " " + row.score + " " + row.level + ",";
		}
		return s;
	}

	/// <summary>
	/// Ten AAAAA rows scoring 100 down to 10, all at level 0.
	/// </summary>
	const string Defaults = "AAAAA 100 0,AAAAA 90 0,AAAAA 80 0,AAAAA 70 0,AAAAA 60 0,AAAAA 50 0,AAAAA 40 0,AAAAA 30 0,AAAAA 20 0,AAAAA 10 0,";

	[Fact]
	public void TablesNeverSavedReadTheDefaults() {
		MasterScript.GetScores();

		Assert.Equal(Defaults, Rows(MasterScript.easyScores));
		Assert.Equal(Defaults, Rows(MasterScript.normalScores));
		Assert.Equal(Defaults, Rows(MasterScript.hardScores));
		Assert.Equal(Defaults, Rows(MasterScript.expertScores));
		Assert.Equal(Defaults, Rows(MasterScript.insaneScores));
	}

	[Fact]
	public void AHighscoreMustBeatARowOfTheCurrentTableStrictly() {
		MasterScript.GetScores();
		MasterScript.normalScores[9].score = 50;

		// The starting table's last row is 10, so 10 fails and 11 passes; the normal table, now
		// ending in 50, rejects 11.
		MasterScript.totalScore = 10;
		Assert.False(MasterScript.IsHighscore());
		MasterScript.totalScore = 11;
		Assert.True(MasterScript.IsHighscore());
		MasterScript.gameSpeed = 1;
		Assert.False(MasterScript.IsHighscore());
	}

	[Fact]
	public void ANewRowGoesInAtItsRankAndATieGoesBelow() {
		MasterScript.GetScores();
		MasterScript.gameSpeed = 2;
		MasterScript.totalLevels = 3;

		// The second 75 goes below the first, since only a strictly higher score ranks above it;
		// each insertion drops the last row.
		MasterScript.totalScore = 75;
		MasterScript.SetScore("BOB");
		MasterScript.totalLevels = 4;
		MasterScript.SetScore("TIE");

		Assert.Equal("AAAAA 100 0,AAAAA 90 0,AAAAA 80 0,BOB 75 3,TIE 75 4,AAAAA 70 0,AAAAA 60 0,AAAAA 50 0,AAAAA 40 0,AAAAA 30 0,", Rows(MasterScript.hardScores));
		Assert.Equal(Defaults, Rows(MasterScript.easyScores));
		Assert.Equal(Defaults, Rows(MasterScript.normalScores));
		Assert.Equal(Defaults, Rows(MasterScript.expertScores));
		Assert.Equal(Defaults, Rows(MasterScript.insaneScores));
	}

	[Fact]
	public void TheTablesAreSavedAndReadBackInTheNextRun() {
		MasterScript.GetScores();
		MasterScript.gameSpeed = 4;
		MasterScript.totalScore = 55;
		MasterScript.totalLevels = 2;
		MasterScript.SetScore("EVE");
		string saved = Rows(MasterScript.insaneScores);

		// The next run: fresh tables, and the settings read afresh from the file.
		MasterScript.insaneScores = new MasterScript.highscore[10];
		// Setting path drops the cached store, so these rows can only come back from the file.
		PlayerPrefs.path = prefs;
		MasterScript.GetScores();

		Assert.Equal("AAAAA 100 0,AAAAA 90 0,AAAAA 80 0,AAAAA 70 0,AAAAA 60 0,EVE 55 2,AAAAA 50 0,AAAAA 40 0,AAAAA 30 0,AAAAA 20 0,", saved);
		Assert.Equal(saved, Rows(MasterScript.insaneScores));
	}
}
