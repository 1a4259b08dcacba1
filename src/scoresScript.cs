/*
 * Runs the between-levels screen: a full-screen texture fades out, the object turns between three
 * facings ("last", "score", "next"), displayed numbers ease toward the MasterScript values, then
 * the texture fades back in and the next scene loads. Start picks the labels and target scene from
 * MasterScript.totalLevels and then increments it. Each FixedUpdate runs one branch: fading in,
 * fading out, or the idle phase where the counters and the countdown drive the facing changes.
 * When the fade-out finishes, the total score is saved and up to two lives may be added before
 * loading.
 */
using UnityEngine;

public class scoresScript : MonoBehaviour {
	
	private string lookat = "last";
	public Texture2D fadeImg;
	private bool fadingIn = true;
	private bool fadingOut;
	private TextMesh levelScore;
	private TextMesh lives;
	private TextMesh oldScore;
	private TextMesh totalScore;
	private TextMesh NextLevelName;
	private TextMesh NextLevelNumber;
	private TextMesh LevelName;
	private TextMesh LevelNumber;
	private float levelScoreF;
	private float livesF;
	private float oldScoreF;
	private float totalScoreF;
	private float fadeAlpha = 1;
	private string targetLevel;
	/// <summary>
	/// Negative values count up to -10 and then switch to the score view (30 steps from -40).
	/// Positive values count down to 0 and then start the fade-out. Values from -10 to 0 leave the
	/// screen waiting.
	/// </summary>
	private int countdown = -40;
	
	void OnGUI()
	{		
		Color newColor = new Color (1.0f, 1.0f, 1.0f, fadeAlpha);
		GUI.color = newColor;
		// Extends 50 pixels past every edge so the texture covers the whole screen.
		Rect rect = new Rect(-50.0f, -50.0f, Screen.width+100.0f, Screen.height+100.0f);
		GUI.DrawTexture(rect, fadeImg);
	}
	
	void Start () 
	{	
		GameObject nln = GameObject.Find("NextLevelName");
		GameObject nlnu = GameObject.Find("NextLevelNumber");
		NextLevelName = (TextMesh)nln.GetComponent("TextMesh");
		NextLevelNumber = (TextMesh)nlnu.GetComponent("TextMesh");
		
		GameObject cln = GameObject.Find("LevelName");
		GameObject clnu = GameObject.Find("LevelNumber");
		LevelName = (TextMesh)cln.GetComponent("TextMesh");
		LevelNumber = (TextMesh)clnu.GetComponent("TextMesh");
		

		// Zero means no level has been played yet. Because countdown is positive here, the score
		// view is skipped and the fade-out starts after 70 steps.
		if (MasterScript.totalLevels == 0)
		{			
			lookat = "next"; 
			transform.eulerAngles = new Vector3(0.0f,180.0f,0.0f); 
			LevelName.text = "";
			LevelNumber.text = "";		
			NextLevelName.text = "Dr Badguy's Lab";
			NextLevelNumber.text = "1-1";
			targetLevel = ("Level01");
			countdown = 70;
		}
		if (MasterScript.totalLevels == 1)
		{
			LevelName.text = "Dr Badguy's Lab";
			LevelNumber.text = "1-1";			
			NextLevelName.text = "Dr Badguy's Lab";
			NextLevelNumber.text = "1-2";
			targetLevel = ("Level02");						
		}
		if (MasterScript.totalLevels == 2)
		{
			LevelName.text = "Dr Badguy's Lab";
			LevelNumber.text = "1-2";
			NextLevelName.text = "Dr Badguy's Lab";
			NextLevelNumber.text = "1-3";
			targetLevel = ("Level03");						
		}
		if (MasterScript.totalLevels == 3)
		{
			LevelName.text = "Dr Badguy's Lab";
			LevelNumber.text = "1-3";
			NextLevelName.text = "Sewer Escape";
			NextLevelNumber.text = "2-1";
			targetLevel = ("Level04");						
		}
		if (MasterScript.totalLevels == 4)
		{
			LevelName.text = "Sewer Escape";
			LevelNumber.text = "2-1";
			NextLevelName.text = "Sewer Escape";
			NextLevelNumber.text = "2-2";
			targetLevel = ("Level05");
		}
		if (MasterScript.totalLevels > 4)
		{										
			LevelName.text = "Sewer Escape";
			LevelNumber.text = "2-2";
			NextLevelName.text = "YOU WON!";
			NextLevelNumber.text = "GRATZ! :D";
			targetLevel = ("enterName");
		}
		
		// Incremented after the labels are chosen, so in FixedUpdate the value is one higher. On
		// the first visit it becomes 1, and the life bonus at the totalLevels check is skipped.
		MasterScript.totalLevels = MasterScript.totalLevels + 1;		

		
		GameObject ls = GameObject.Find("LevelScore");
		GameObject liv = GameObject.Find("Lives");
		GameObject ols = GameObject.Find("OldTotal");
		GameObject tots = GameObject.Find("NewTotal");
		
		levelScore = (TextMesh)ls.GetComponent("TextMesh");
		lives = (TextMesh)liv.GetComponent("TextMesh");
		oldScore = (TextMesh)ols.GetComponent("TextMesh");
		totalScore = (TextMesh)tots.GetComponent("TextMesh");
	}
	
	void FixedUpdate () 
	{	
		if (fadingIn == true)
		{
			// At 0.02 per fixed step, a full fade takes 50 steps.
			fadeAlpha -= 0.02f;
			if (fadeAlpha <= 0.0f)
			{
				fadeAlpha = 0.0f;
				fadingIn = false;				
			}
		}
		else if (fadingOut == true)
		{
			fadeAlpha += 0.02f;
			if (fadeAlpha >= 1.0f)
			{
				fadeAlpha = 1.0f;
				
				levelScoreF = MasterScript.levelScore;
				livesF = MasterScript.lives;
				oldScoreF = MasterScript.totalScore;
				// Level score is multiplied by lives, then added to the old total; for example
				// 500*3+1000 gives 2500.
				totalScoreF = (levelScoreF*livesF) + oldScoreF;
				
				MasterScript.totalScore = (int)(totalScoreF);				
				
				// Two capped increments: at 13 lives both apply, at 14 only one does, and at 15 or
				// more neither does.
				if (MasterScript.totalLevels > 1)
				{
					if (MasterScript.lives < 15)
					{
						MasterScript.lives++;
					}
					if (MasterScript.lives < 15)
					{
						MasterScript.lives++;
					}
				}
				Application.LoadLevel(targetLevel);
			}
		}
		else		{			

			if (lookat == "score")
			{
				// Each step closes a fixed share of the remaining gap, so the value eases in; from
				// 0 toward 500 it shows 40, then 76.8.
				levelScoreF -= (levelScoreF - MasterScript.levelScore)*0.08f;
				livesF -= (livesF - MasterScript.lives)*0.06f;
				oldScoreF -= (oldScoreF - MasterScript.totalScore)*0.05f;
				totalScoreF -= ((totalScoreF) - ((MasterScript.levelScore*MasterScript.lives) + (MasterScript.totalScore)))*0.04f;
				// Only read in the score view; it switches to "next" and starts an 80-step wait
				// before the fade-out.
				if (Input.GetButton("Button"))
				{
					lookat = "next";
					countdown = 80;					
				
				}
			}
			
			levelScore.text = Mathf.Round(levelScoreF).ToString();
			lives.text = Mathf.Round(livesF).ToString();
			oldScore.text = Mathf.Round(oldScoreF).ToString();
			totalScore.text = Mathf.Round(totalScoreF).ToString();
	
	
	// Keeps the angles from before the snap below, so the Slerp can blend 10% from them toward the
	// new facing each step, turning the object gradually.
	Vector3 target = transform.eulerAngles;
	if (countdown > 0)
	{
		countdown = countdown - 1;
		if (countdown == 0)
		{
			fadingOut = true; 
		}
	}
	
	
	if (countdown < -10)
	{
		countdown = countdown + 1;
		if (countdown == -10)
		{
			lookat = "score";
		}
	}
	
	
	if (lookat == "last")
	{
		transform.eulerAngles = new Vector3(0.0f,0.0f,0.0f);
	}
	else if (lookat == "score")
	{
		transform.eulerAngles = new Vector3(0.0f,90.0f,0.0f);
	}
	else if (lookat == "next")
	{		
		transform.eulerAngles = new Vector3(0.0f,180.0f,0.0f);

	}
	
	transform.eulerAngles = Vector3.Slerp(target, transform.eulerAngles,0.1f);	
	
		}
	
	}

}
