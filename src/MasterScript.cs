/*
 * Keeps a game's run state and five ten-row high-score tables in static fields, and saves and
 * loads those tables through Unity's PlayerPrefs. gameSpeed picks the table (0 to 4) that
 * IsHighscore and SetScore work on, and totalScore and totalLevels give the row they test and
 * insert. GetScores fills all five tables from PlayerPrefs and uses descending default scores for
 * missing keys. It should run before the other two methods so they compare against stored rows.
 * SetScore inserts the current result into the chosen table in score order and drops the last row.
 * It then writes all fifty rows of every table back under the same keys GetScores reads.
 */
using UnityEngine;

public class MasterScript : MonoBehaviour
{
    /// <summary>
    /// Chooses the table for SetScore and IsHighscore: 0 easyScores, 1 normalScores, 2 hardScores,
    /// 3 expertScores, 4 insaneScores. Any other value matches no branch, so IsHighscore returns
    /// false and SetScore changes no table but still saves all five. Being static, this and the
    /// other fields here are shared without needing any MasterScript instance.
    /// </summary>
    public static int gameSpeed = 0;
    /// <summary>
    /// The result that is tested and inserted. It has to be strictly greater than a row's score to
    /// beat it, so equalling the lowest row does not qualify.
    /// </summary>
    public static int totalScore = 0;
    /// <summary>
    /// Copied into the level field of the row that SetScore inserts.
    /// </summary>
    public static int totalLevels = 0;
    public static int lives = 10;
    public static int levelScore = 0;
    
    /// <summary>
    /// One table row. As a struct it is a value type: statements like easyScores[i].score = x
    /// change the array element in place because an array element is a variable. Copying an element
    /// into a local and setting that local leaves the array unchanged.
    /// </summary>
    public struct highscore
    {
        /// <summary>
        /// Backing fields. In a fresh array they are 0, null and 0 until GetScores or SetScore
        /// assigns them.
        /// </summary>
        int score_s;
        string name_s;
        int level_s;
        
        /// <summary>
        /// Fills all three fields. The arguments come in name, score, level order, not in the order
        /// the fields are declared.
        /// </summary>
        public highscore(string theName, int theScore, int theLevel)
        {
            score_s = theScore;
            level_s = theLevel;
            name_s = theName;
        }
        
        /// <summary>
        /// Plain pass-through accessors with no checks, so any int or name is stored as given and
        /// later persisted by SetScore.
        /// </summary>
        public int score
        {
            get { return score_s; }
            set { score_s = value; }
        }
        public int level
        {
            get { return level_s; }
            set { level_s = value; }
        }
        public string name
        {
            get { return name_s; }
            set { name_s = value; }
        }
    }

    /// <summary>
    /// Fixed tables of ten rows each, with index 0 the best. SetScore's rank search expects each
    /// table sorted by score from high to low, and both GetScores' defaults and SetScore's own
    /// insert keep that order.
    /// </summary>
    public static highscore[] easyScores = new highscore[10];
    public static highscore[] normalScores = new highscore[10];
    public static highscore[] hardScores = new highscore[10];
    public static highscore[] expertScores = new highscore[10];
    public static highscore[] insaneScores = new highscore[10];

    /// <summary>
    /// Inserts the current totalScore, winnerName and totalLevels into the table picked by
    /// gameSpeed, then persists every table. The insert makes two passes over indices 9 down to 0.
    /// The first pass finds the rank; the second shifts lower rows down one place and writes the
    /// new row, so the old row at index 9 is lost. If totalScore beats no row, the table stays as
    /// it was. IsHighscore uses the same strict comparison, so it returns true exactly when this
    /// method will insert.
    /// </summary>
    public static void SetScore(string winnerName)
    {
        // 10 is one past the last index and means no place was found. While slot stays 10, neither
        // test in the second loop is ever true.
        int slot = 10;
        if (gameSpeed == 0)
        {
            // Scanning downward without a break leaves slot at the smallest index whose score
            // totalScore exceeds. With the default scores 100, 90, ... 10 and totalScore 75, rows
            // 3 to 9 (70 down to 10) are beaten, and the last assignment sets slot to 3.
            for (int i = 9; i >= 0; i--)
            {
                if (totalScore > easyScores[i].score)
                    slot = i;
            }


            // Shifting from the bottom up copies each row before it is overwritten: i = 9 takes
            // row 8, then 8 takes 7, and so on down to slot + 1. Because slot is at least 0
            // whenever i > slot, i - 1 never goes below 0. In the example, rows 3 to 8 move to 4
            // to 9 and the 10 falls off.
            for (int i = 9; i >= 0; i--)
            {
                if (i > slot)
                {
                    easyScores[i].score = easyScores[i - 1].score;
                    easyScores[i].name = easyScores[i - 1].name;
                    easyScores[i].level = easyScores[i - 1].level;
                }
                // Reached after the rows below have moved, so the old row at slot is already kept
                // in slot + 1. The example ends as 100, 90, 80, 75, 70, 60, 50, 40, 30, 20.
                if (i == slot)
                {
                    easyScores[i].score = totalScore;
                    easyScores[i].name = winnerName;
                    easyScores[i].level = totalLevels;
                }
            }
        }
        
        // Same two-pass insert on normalScores. Only one gameSpeed branch can match, so slot is
        // still 10 on entry here.
        if (gameSpeed == 1)
        {
            for (int i = 9; i >= 0; i--)
            {
                if (totalScore > normalScores[i].score)
                    slot = i;
            }

            for (int i = 9; i >= 0; i--)
            {
                if (i > slot)
                {
                    normalScores[i].score = normalScores[i - 1].score;
                    normalScores[i].name = normalScores[i - 1].name;
                    normalScores[i].level = normalScores[i - 1].level;
                }
                if (i == slot)
                {
                    normalScores[i].score = totalScore;
                    normalScores[i].name = winnerName;
                    normalScores[i].level = totalLevels;
                }
            }
        }
        
        // Same insert on hardScores, for gameSpeed 2.
        if (gameSpeed == 2)
        {
            for (int i = 9; i >= 0; i--)
            {
                if (totalScore > hardScores[i].score)
                    slot = i;
            }

            for (int i = 9; i >= 0; i--)
            {
                if (i > slot)
                {
                    hardScores[i].score = hardScores[i - 1].score;
                    hardScores[i].name = hardScores[i - 1].name;
                    hardScores[i].level = hardScores[i - 1].level;
                }
                if (i == slot)
                {
                    hardScores[i].score = totalScore;
                    hardScores[i].name = winnerName;
                    hardScores[i].level = totalLevels;
                }
            }
        }
        
        // Same insert on expertScores, for gameSpeed 3.
        if (gameSpeed == 3)
        {
            for (int i = 9; i >= 0; i--)
            {
                if (totalScore > expertScores[i].score)
                    slot = i;
            }

            for (int i = 9; i >= 0; i--)
            {
                if (i > slot)
                {
                    expertScores[i].score = expertScores[i - 1].score;
                    expertScores[i].name = expertScores[i - 1].name;
                    expertScores[i].level = expertScores[i - 1].level;
                }
                if (i == slot)
                {
                    expertScores[i].score = totalScore;
                    expertScores[i].name = winnerName;
                    expertScores[i].level = totalLevels;
                }
            }
        }
        
        // Same insert on insaneScores, for gameSpeed 4. Any change to the rank or shift logic has
        // to be made in all five branches.
        if (gameSpeed == 4)
        {
            for (int i = 9; i >= 0; i--)
            {
                if (totalScore > insaneScores[i].score)
                    slot = i;
            }

            for (int i = 9; i >= 0; i--)
            {
                if (i > slot)
                {
                    insaneScores[i].score = insaneScores[i - 1].score;
                    insaneScores[i].name = insaneScores[i - 1].name;
                    insaneScores[i].level = insaneScores[i - 1].level;
                }
                if (i == slot)
                {
                    insaneScores[i].score = totalScore;
                    insaneScores[i].name = winnerName;
                    insaneScores[i].level = totalLevels;
                }
            }
        }
        
        //save scores
        PlayerPrefs.SetString("A0name", easyScores[0].name);
        PlayerPrefs.SetString("A1name", easyScores[1].name);
        PlayerPrefs.SetString("A2name", easyScores[2].name);
        PlayerPrefs.SetString("A3name", easyScores[3].name);
        PlayerPrefs.SetString("A4name", easyScores[4].name);
        PlayerPrefs.SetString("A5name", easyScores[5].name);
        PlayerPrefs.SetString("A6name", easyScores[6].name);
        PlayerPrefs.SetString("A7name", easyScores[7].name);
        PlayerPrefs.SetString("A8name", easyScores[8].name);
        PlayerPrefs.SetString("A9name", easyScores[9].name);
        
        // Keys are built from a table letter (A easy, B normal, C hard, D expert, E insane), the
        // row index and a field suffix. GetScores reads exactly these strings, so any key change
        // must be made in both methods or loads fall back to defaults.
        PlayerPrefs.SetInt("A0score", easyScores[0].score);
        PlayerPrefs.SetInt("A1score", easyScores[1].score);
        PlayerPrefs.SetInt("A2score", easyScores[2].score);
        PlayerPrefs.SetInt("A3score", easyScores[3].score);
        PlayerPrefs.SetInt("A4score", easyScores[4].score);
        PlayerPrefs.SetInt("A5score", easyScores[5].score);
        PlayerPrefs.SetInt("A6score", easyScores[6].score);
        PlayerPrefs.SetInt("A7score", easyScores[7].score);
        PlayerPrefs.SetInt("A8score", easyScores[8].score);
        PlayerPrefs.SetInt("A9score", easyScores[9].score);
        
        // Levels are written as they are held in the rows; rows loaded without a stored level hold
        // 0.
        PlayerPrefs.SetInt("A0level", easyScores[0].level);
        PlayerPrefs.SetInt("A1level", easyScores[1].level);
        PlayerPrefs.SetInt("A2level", easyScores[2].level);
        PlayerPrefs.SetInt("A3level", easyScores[3].level);
        PlayerPrefs.SetInt("A4level", easyScores[4].level);
        PlayerPrefs.SetInt("A5level", easyScores[5].level);
        PlayerPrefs.SetInt("A6level", easyScores[6].level);
        PlayerPrefs.SetInt("A7level", easyScores[7].level);
        PlayerPrefs.SetInt("A8level", easyScores[8].level);
        PlayerPrefs.SetInt("A9level", easyScores[9].level);
        
        
        // Every table is written on each call, including the four that gameSpeed did not select.
        // Their rows must already hold values loaded by GetScores, or the arrays' empty defaults
        // replace the stored scores and levels.
        PlayerPrefs.SetString("B0name", normalScores[0].name);
        PlayerPrefs.SetString("B1name", normalScores[1].name);
        PlayerPrefs.SetString("B2name", normalScores[2].name);
        PlayerPrefs.SetString("B3name", normalScores[3].name);
        PlayerPrefs.SetString("B4name", normalScores[4].name);
        PlayerPrefs.SetString("B5name", normalScores[5].name);
        PlayerPrefs.SetString("B6name", normalScores[6].name);
        PlayerPrefs.SetString("B7name", normalScores[7].name);
        PlayerPrefs.SetString("B8name", normalScores[8].name);
        PlayerPrefs.SetString("B9name", normalScores[9].name);
        
        PlayerPrefs.SetInt("B0score", normalScores[0].score);
        PlayerPrefs.SetInt("B1score", normalScores[1].score);
        PlayerPrefs.SetInt("B2score", normalScores[2].score);
        PlayerPrefs.SetInt("B3score", normalScores[3].score);
        PlayerPrefs.SetInt("B4score", normalScores[4].score);
        PlayerPrefs.SetInt("B5score", normalScores[5].score);
        PlayerPrefs.SetInt("B6score", normalScores[6].score);
        PlayerPrefs.SetInt("B7score", normalScores[7].score);
        PlayerPrefs.SetInt("B8score", normalScores[8].score);
        PlayerPrefs.SetInt("B9score", normalScores[9].score);
        
        PlayerPrefs.SetInt("B0level", normalScores[0].level);
        PlayerPrefs.SetInt("B1level", normalScores[1].level);
        PlayerPrefs.SetInt("B2level", normalScores[2].level);
        PlayerPrefs.SetInt("B3level", normalScores[3].level);
        PlayerPrefs.SetInt("B4level", normalScores[4].level);
        PlayerPrefs.SetInt("B5level", normalScores[5].level);
        PlayerPrefs.SetInt("B6level", normalScores[6].level);
        PlayerPrefs.SetInt("B7level", normalScores[7].level);
        PlayerPrefs.SetInt("B8level", normalScores[8].level);
        PlayerPrefs.SetInt("B9level", normalScores[9].level);
        
        
        // C keys hold hardScores, with the same name, score, level layout.
        PlayerPrefs.SetString("C0name", hardScores[0].name);
        PlayerPrefs.SetString("C1name", hardScores[1].name);
        PlayerPrefs.SetString("C2name", hardScores[2].name);
        PlayerPrefs.SetString("C3name", hardScores[3].name);
        PlayerPrefs.SetString("C4name", hardScores[4].name);
        PlayerPrefs.SetString("C5name", hardScores[5].name);
        PlayerPrefs.SetString("C6name", hardScores[6].name);
        PlayerPrefs.SetString("C7name", hardScores[7].name);
        PlayerPrefs.SetString("C8name", hardScores[8].name);
        PlayerPrefs.SetString("C9name", hardScores[9].name);
        
        PlayerPrefs.SetInt("C0score", hardScores[0].score);
        PlayerPrefs.SetInt("C1score", hardScores[1].score);
        PlayerPrefs.SetInt("C2score", hardScores[2].score);
        PlayerPrefs.SetInt("C3score", hardScores[3].score);
        PlayerPrefs.SetInt("C4score", hardScores[4].score);
        PlayerPrefs.SetInt("C5score", hardScores[5].score);
        PlayerPrefs.SetInt("C6score", hardScores[6].score);
        PlayerPrefs.SetInt("C7score", hardScores[7].score);
        PlayerPrefs.SetInt("C8score", hardScores[8].score);
        PlayerPrefs.SetInt("C9score", hardScores[9].score);
        
        PlayerPrefs.SetInt("C0level", hardScores[0].level);
        PlayerPrefs.SetInt("C1level", hardScores[1].level);
        PlayerPrefs.SetInt("C2level", hardScores[2].level);
        PlayerPrefs.SetInt("C3level", hardScores[3].level);
        PlayerPrefs.SetInt("C4level", hardScores[4].level);
        PlayerPrefs.SetInt("C5level", hardScores[5].level);
        PlayerPrefs.SetInt("C6level", hardScores[6].level);
        PlayerPrefs.SetInt("C7level", hardScores[7].level);
        PlayerPrefs.SetInt("C8level", hardScores[8].level);
        PlayerPrefs.SetInt("C9level", hardScores[9].level);
        
        
        // D keys hold expertScores.
        PlayerPrefs.SetString("D0name", expertScores[0].name);
        PlayerPrefs.SetString("D1name", expertScores[1].name);
        PlayerPrefs.SetString("D2name", expertScores[2].name);
        PlayerPrefs.SetString("D3name", expertScores[3].name);
        PlayerPrefs.SetString("D4name", expertScores[4].name);
        PlayerPrefs.SetString("D5name", expertScores[5].name);
        PlayerPrefs.SetString("D6name", expertScores[6].name);
        PlayerPrefs.SetString("D7name", expertScores[7].name);
        PlayerPrefs.SetString("D8name", expertScores[8].name);
        PlayerPrefs.SetString("D9name", expertScores[9].name);
        
        PlayerPrefs.SetInt("D0score", expertScores[0].score);
        PlayerPrefs.SetInt("D1score", expertScores[1].score);
        PlayerPrefs.SetInt("D2score", expertScores[2].score);
        PlayerPrefs.SetInt("D3score", expertScores[3].score);
        PlayerPrefs.SetInt("D4score", expertScores[4].score);
        PlayerPrefs.SetInt("D5score", expertScores[5].score);
        PlayerPrefs.SetInt("D6score", expertScores[6].score);
        PlayerPrefs.SetInt("D7score", expertScores[7].score);
        PlayerPrefs.SetInt("D8score", expertScores[8].score);
        PlayerPrefs.SetInt("D9score", expertScores[9].score);
        
        PlayerPrefs.SetInt("D0level", expertScores[0].level);
        PlayerPrefs.SetInt("D1level", expertScores[1].level);
        PlayerPrefs.SetInt("D2level", expertScores[2].level);
        PlayerPrefs.SetInt("D3level", expertScores[3].level);
        PlayerPrefs.SetInt("D4level", expertScores[4].level);
        PlayerPrefs.SetInt("D5level", expertScores[5].level);
        PlayerPrefs.SetInt("D6level", expertScores[6].level);
        PlayerPrefs.SetInt("D7level", expertScores[7].level);
        PlayerPrefs.SetInt("D8level", expertScores[8].level);
        PlayerPrefs.SetInt("D9level", expertScores[9].level);
        
        
        // E keys hold insaneScores. After this the values sit in PlayerPrefs, which Unity writes
        // to storage on its own, such as when the application quits, since no PlayerPrefs.Save
        // call follows.
        PlayerPrefs.SetString("E0name", insaneScores[0].name);
        PlayerPrefs.SetString("E1name", insaneScores[1].name);
        PlayerPrefs.SetString("E2name", insaneScores[2].name);
        PlayerPrefs.SetString("E3name", insaneScores[3].name);
        PlayerPrefs.SetString("E4name", insaneScores[4].name);
        PlayerPrefs.SetString("E5name", insaneScores[5].name);
        PlayerPrefs.SetString("E6name", insaneScores[6].name);
        PlayerPrefs.SetString("E7name", insaneScores[7].name);
        PlayerPrefs.SetString("E8name", insaneScores[8].name);
        PlayerPrefs.SetString("E9name", insaneScores[9].name);
        
        PlayerPrefs.SetInt("E0score", insaneScores[0].score);
        PlayerPrefs.SetInt("E1score", insaneScores[1].score);
        PlayerPrefs.SetInt("E2score", insaneScores[2].score);
        PlayerPrefs.SetInt("E3score", insaneScores[3].score);
        PlayerPrefs.SetInt("E4score", insaneScores[4].score);
        PlayerPrefs.SetInt("E5score", insaneScores[5].score);
        PlayerPrefs.SetInt("E6score", insaneScores[6].score);
        PlayerPrefs.SetInt("E7score", insaneScores[7].score);
        PlayerPrefs.SetInt("E8score", insaneScores[8].score);
        PlayerPrefs.SetInt("E9score", insaneScores[9].score);
        
        PlayerPrefs.SetInt("E0level", insaneScores[0].level);
        PlayerPrefs.SetInt("E1level", insaneScores[1].level);
        PlayerPrefs.SetInt("E2level", insaneScores[2].level);
        PlayerPrefs.SetInt("E3level", insaneScores[3].level);
        PlayerPrefs.SetInt("E4level", insaneScores[4].level);
        PlayerPrefs.SetInt("E5level", insaneScores[5].level);
        PlayerPrefs.SetInt("E6level", insaneScores[6].level);
        PlayerPrefs.SetInt("E7level", insaneScores[7].level);
        PlayerPrefs.SetInt("E8level", insaneScores[8].level);
        PlayerPrefs.SetInt("E9level", insaneScores[9].level);
    }


    /// <summary>
    /// Reports whether totalScore would enter the table chosen by gameSpeed. It uses the same
    /// strict greater-than test as SetScore, so a true result means SetScore will insert the row
    /// and false means it will leave the table unchanged.
    /// </summary>
    public static bool IsHighscore()
    {
        // Stays false for a gameSpeed outside 0 to 4, and for a table whose rows are all at least
        // totalScore.
        bool flag = false;
        if (gameSpeed == 0)
        {
            // Tests every row rather than just the last, so the result does not depend on the
            // table being sorted. With the default rows the lowest score is 10: totalScore 10
            // gives false and 11 gives true.
            for (int i = 0; i < easyScores.Length; i++)
            {
                if (totalScore > easyScores[i].score)
                    flag = true;
            }
        }
        // Same test for each remaining table. The loops use Length, which is 10 for all five
        // arrays.
        if (gameSpeed == 1)
        {
            for (int i = 0; i < normalScores.Length; i++)
            {
                if (totalScore > normalScores[i].score)
                    flag = true;
            }
        }
        if (gameSpeed == 2)
        {
            for (int i = 0; i < hardScores.Length; i++)
            {
                if (totalScore > hardScores[i].score)
                    flag = true;
            }
        }
        if (gameSpeed == 3)
        {
            for (int i = 0; i < expertScores.Length; i++)
            {
                if (totalScore > expertScores[i].score)
                    flag = true;
            }
        }
        if (gameSpeed == 4)
        {
            for (int i = 0; i < insaneScores.Length; i++)
            {
                if (totalScore > insaneScores[i].score)
                    flag = true;
            }
        }
        return flag;
    }
    
    /// <summary>
    /// Loads all fifty rows of the five tables from PlayerPrefs, one key per field. Missing names
    /// read as AAAAA. It should run before IsHighscore or SetScore so those methods compare
    /// against, and write back, stored rows rather than the arrays' empty defaults.
    /// </summary>
    public static void GetScores()
	{
        //scores get here:
        easyScores[0].name = PlayerPrefs.GetString("A0name", "AAAAA");
        easyScores[1].name = PlayerPrefs.GetString("A1name", "AAAAA");
        easyScores[2].name = PlayerPrefs.GetString("A2name", "AAAAA");
        easyScores[3].name = PlayerPrefs.GetString("A3name", "AAAAA");
        easyScores[4].name = PlayerPrefs.GetString("A4name", "AAAAA");
        easyScores[5].name = PlayerPrefs.GetString("A5name", "AAAAA");
        easyScores[6].name = PlayerPrefs.GetString("A6name", "AAAAA");
        easyScores[7].name = PlayerPrefs.GetString("A7name", "AAAAA");
        easyScores[8].name = PlayerPrefs.GetString("A8name", "AAAAA");
        easyScores[9].name = PlayerPrefs.GetString("A9name", "AAAAA");
        
        // Default scores fall by 10 from 100 at row 0 to 10 at row 9, so a fresh table is already
        // sorted high to low, as SetScore's rank search needs. On a fresh install, a first result
        // of 55 beats 50 at row 5 and lands there, and any result above 10 counts as a high score.
        easyScores[0].score = PlayerPrefs.GetInt("A0score", 100);
        easyScores[1].score = PlayerPrefs.GetInt("A1score", 90);
        easyScores[2].score = PlayerPrefs.GetInt("A2score", 80);
        easyScores[3].score = PlayerPrefs.GetInt("A3score", 70);
         easyScores[4].score = PlayerPrefs.GetInt("A4score", 60);
         easyScores[5].score = PlayerPrefs.GetInt("A5score", 50);
         easyScores[6].score = PlayerPrefs.GetInt("A6score", 40);
         easyScores[7].score = PlayerPrefs.GetInt("A7score", 30);
         easyScores[8].score = PlayerPrefs.GetInt("A8score", 20);
         easyScores[9].score = PlayerPrefs.GetInt("A9score", 10);
        
        // Missing levels read as 0. Each key falls back separately, so a store holding only some
        // keys gives rows that mix stored and default values.
        easyScores[0].level = PlayerPrefs.GetInt("A0level", 0);
        easyScores[1].level = PlayerPrefs.GetInt("A1level", 0);
        easyScores[2].level = PlayerPrefs.GetInt("A2level", 0);
        easyScores[3].level = PlayerPrefs.GetInt("A3level", 0);
        easyScores[4].level = PlayerPrefs.GetInt("A4level", 0);
        easyScores[5].level = PlayerPrefs.GetInt("A5level", 0);
        easyScores[6].level = PlayerPrefs.GetInt("A6level", 0);
        easyScores[7].level = PlayerPrefs.GetInt("A7level", 0);
        easyScores[8].level = PlayerPrefs.GetInt("A8level", 0);
        easyScores[9].level = PlayerPrefs.GetInt("A9level", 0);
        
        
        // normalScores loads from the B keys with the same defaults as easyScores.
        normalScores[0].name = PlayerPrefs.GetString("B0name", "AAAAA");
        normalScores[1].name = PlayerPrefs.GetString("B1name", "AAAAA");
        normalScores[2].name = PlayerPrefs.GetString("B2name", "AAAAA");
        normalScores[3].name = PlayerPrefs.GetString("B3name", "AAAAA");
        normalScores[4].name = PlayerPrefs.GetString("B4name", "AAAAA");
        normalScores[5].name = PlayerPrefs.GetString("B5name", "AAAAA");
        normalScores[6].name = PlayerPrefs.GetString("B6name", "AAAAA");
        normalScores[7].name = PlayerPrefs.GetString("B7name", "AAAAA");
        normalScores[8].name = PlayerPrefs.GetString("B8name", "AAAAA");
        normalScores[9].name = PlayerPrefs.GetString("B9name", "AAAAA");
        
        // Same 100-to-10 defaults, which keep a fresh normal table sorted.
        normalScores[0].score = PlayerPrefs.GetInt("B0score", 100);
        normalScores[1].score = PlayerPrefs.GetInt("B1score", 90);
        normalScores[2].score = PlayerPrefs.GetInt("B2score", 80);
        normalScores[3].score = PlayerPrefs.GetInt("B3score", 70);
        normalScores[4].score = PlayerPrefs.GetInt("B4score", 60);
        normalScores[5].score = PlayerPrefs.GetInt("B5score", 50);
        normalScores[6].score = PlayerPrefs.GetInt("B6score", 40);
        normalScores[7].score = PlayerPrefs.GetInt("B7score", 30);
        normalScores[8].score = PlayerPrefs.GetInt("B8score", 20);
        normalScores[9].score = PlayerPrefs.GetInt("B9score", 10);
        
        normalScores[0].level = PlayerPrefs.GetInt("B0level", 0);
        normalScores[1].level = PlayerPrefs.GetInt("B1level", 0);
        normalScores[2].level = PlayerPrefs.GetInt("B2level", 0);
        normalScores[3].level = PlayerPrefs.GetInt("B3level", 0);
        normalScores[4].level = PlayerPrefs.GetInt("B4level", 0);
        normalScores[5].level = PlayerPrefs.GetInt("B5level", 0);
        normalScores[6].level = PlayerPrefs.GetInt("B6level", 0);
        normalScores[7].level = PlayerPrefs.GetInt("B7level", 0);
        normalScores[8].level = PlayerPrefs.GetInt("B8level", 0);
        normalScores[9].level = PlayerPrefs.GetInt("B9level", 0);
        
        
        // hardScores loads from the C keys.
        hardScores[0].name = PlayerPrefs.GetString("C0name", "AAAAA");
        hardScores[1].name = PlayerPrefs.GetString("C1name", "AAAAA");
        hardScores[2].name = PlayerPrefs.GetString("C2name", "AAAAA");
        hardScores[3].name = PlayerPrefs.GetString("C3name", "AAAAA");
        hardScores[4].name = PlayerPrefs.GetString("C4name", "AAAAA");
        hardScores[5].name = PlayerPrefs.GetString("C5name", "AAAAA");
        hardScores[6].name = PlayerPrefs.GetString("C6name", "AAAAA");
        hardScores[7].name = PlayerPrefs.GetString("C7name", "AAAAA");
        hardScores[8].name = PlayerPrefs.GetString("C8name", "AAAAA");
        hardScores[9].name = PlayerPrefs.GetString("C9name", "AAAAA");
        
        hardScores[0].score = PlayerPrefs.GetInt("C0score", 100);
        hardScores[1].score = PlayerPrefs.GetInt("C1score", 90);
        hardScores[2].score = PlayerPrefs.GetInt("C2score", 80);
        hardScores[3].score = PlayerPrefs.GetInt("C3score", 70);
        hardScores[4].score = PlayerPrefs.GetInt("C4score", 60);
        hardScores[5].score = PlayerPrefs.GetInt("C5score", 50);
        hardScores[6].score = PlayerPrefs.GetInt("C6score", 40);
        hardScores[7].score = PlayerPrefs.GetInt("C7score", 30);
        hardScores[8].score = PlayerPrefs.GetInt("C8score", 20);
        hardScores[9].score = PlayerPrefs.GetInt("C9score", 10);
        
        hardScores[0].level = PlayerPrefs.GetInt("C0level", 0);
        hardScores[1].level = PlayerPrefs.GetInt("C1level", 0);
        hardScores[2].level = PlayerPrefs.GetInt("C2level", 0);
        hardScores[3].level = PlayerPrefs.GetInt("C3level", 0);
        hardScores[4].level = PlayerPrefs.GetInt("C4level", 0);
        hardScores[5].level = PlayerPrefs.GetInt("C5level", 0);
        hardScores[6].level = PlayerPrefs.GetInt("C6level", 0);
        hardScores[7].level = PlayerPrefs.GetInt("C7level", 0);
        hardScores[8].level = PlayerPrefs.GetInt("C8level", 0);
        hardScores[9].level = PlayerPrefs.GetInt("C9level", 0);
        
        
        // expertScores loads from the D keys.
        expertScores[0].name = PlayerPrefs.GetString("D0name", "AAAAA");
        expertScores[1].name = PlayerPrefs.GetString("D1name", "AAAAA");
        expertScores[2].name = PlayerPrefs.GetString("D2name", "AAAAA");
        expertScores[3].name = PlayerPrefs.GetString("D3name", "AAAAA");
        expertScores[4].name = PlayerPrefs.GetString("D4name", "AAAAA");
        expertScores[5].name = PlayerPrefs.GetString("D5name", "AAAAA");
        expertScores[6].name = PlayerPrefs.GetString("D6name", "AAAAA");
        expertScores[7].name = PlayerPrefs.GetString("D7name", "AAAAA");
        expertScores[8].name = PlayerPrefs.GetString("D8name", "AAAAA");
        expertScores[9].name = PlayerPrefs.GetString("D9name", "AAAAA");
        
        expertScores[0].score = PlayerPrefs.GetInt("D0score", 100);
        expertScores[1].score = PlayerPrefs.GetInt("D1score", 90);
        expertScores[2].score = PlayerPrefs.GetInt("D2score", 80);
        expertScores[3].score = PlayerPrefs.GetInt("D3score", 70);
        expertScores[4].score = PlayerPrefs.GetInt("D4score", 60);
        expertScores[5].score = PlayerPrefs.GetInt("D5score", 50);
        expertScores[6].score = PlayerPrefs.GetInt("D6score", 40);
        expertScores[7].score = PlayerPrefs.GetInt("D7score", 30);
        expertScores[8].score = PlayerPrefs.GetInt("D8score", 20);
        expertScores[9].score = PlayerPrefs.GetInt("D9score", 10);
        
        expertScores[0].level = PlayerPrefs.GetInt("D0level", 0);
        expertScores[1].level = PlayerPrefs.GetInt("D1level", 0);
        expertScores[2].level = PlayerPrefs.GetInt("D2level", 0);
        expertScores[3].level = PlayerPrefs.GetInt("D3level", 0);
        expertScores[4].level = PlayerPrefs.GetInt("D4level", 0);
        expertScores[5].level = PlayerPrefs.GetInt("D5level", 0);
        expertScores[6].level = PlayerPrefs.GetInt("D6level", 0);
        expertScores[7].level = PlayerPrefs.GetInt("D7level", 0);
        expertScores[8].level = PlayerPrefs.GetInt("D8level", 0);
        expertScores[9].level = PlayerPrefs.GetInt("D9level", 0);
        
        
        // insaneScores loads from the E keys. The key strings here must match the ones SetScore
        // writes.
        insaneScores[0].name = PlayerPrefs.GetString("E0name", "AAAAA");
        insaneScores[1].name = PlayerPrefs.GetString("E1name", "AAAAA");
        insaneScores[2].name = PlayerPrefs.GetString("E2name", "AAAAA");
        insaneScores[3].name = PlayerPrefs.GetString("E3name", "AAAAA");
        insaneScores[4].name = PlayerPrefs.GetString("E4name", "AAAAA");
        insaneScores[5].name = PlayerPrefs.GetString("E5name", "AAAAA");
        insaneScores[6].name = PlayerPrefs.GetString("E6name", "AAAAA");
        insaneScores[7].name = PlayerPrefs.GetString("E7name", "AAAAA");
        insaneScores[8].name = PlayerPrefs.GetString("E8name", "AAAAA");
        insaneScores[9].name = PlayerPrefs.GetString("E9name", "AAAAA");
        
        // Same descending defaults as the other tables.
        insaneScores[0].score = PlayerPrefs.GetInt("E0score", 100);
        insaneScores[1].score = PlayerPrefs.GetInt("E1score", 90);
        insaneScores[2].score = PlayerPrefs.GetInt("E2score", 80);
        insaneScores[3].score = PlayerPrefs.GetInt("E3score", 70);
        insaneScores[4].score = PlayerPrefs.GetInt("E4score", 60);
        insaneScores[5].score = PlayerPrefs.GetInt("E5score", 50);
        insaneScores[6].score = PlayerPrefs.GetInt("E6score", 40);
        insaneScores[7].score = PlayerPrefs.GetInt("E7score", 30);
        insaneScores[8].score = PlayerPrefs.GetInt("E8score", 20);
        insaneScores[9].score = PlayerPrefs.GetInt("E9score", 10);
        
        // After these reads every table holds its last saved state or its defaults, and each later
        // SetScore call rewrites all of them.
        insaneScores[0].level = PlayerPrefs.GetInt("E0level", 0);
        insaneScores[1].level = PlayerPrefs.GetInt("E1level", 0);
        insaneScores[2].level = PlayerPrefs.GetInt("E2level", 0);
        insaneScores[3].level = PlayerPrefs.GetInt("E3level", 0);
        insaneScores[4].level = PlayerPrefs.GetInt("E4level", 0);
        insaneScores[5].level = PlayerPrefs.GetInt("E5level", 0);
        insaneScores[6].level = PlayerPrefs.GetInt("E6level", 0);
        insaneScores[7].level = PlayerPrefs.GetInt("E7level", 0);
        insaneScores[8].level = PlayerPrefs.GetInt("E8level", 0);
        insaneScores[9].level = PlayerPrefs.GetInt("E9level", 0);
    }
}
