/*
 * Moves the player through a level with one button: while it is held the velocity is pushed along
 * holdDirection, otherwise along releaseDirection. Start reads the running total and lives from
 * MasterScript, fills the score HUD, shows one icon per life, picks the cruise speed from
 * MasterScript.gameSpeed, records the starting checkpoint and looks up the arrows, particle
 * emitters, model and character controller. Update, which pauses while fading or dead, integrates
 * the motion, turns the model toward its velocity and eases the two HUD arrows toward their
 * directions. OnGUI draws a full-screen fade texture at fadeAlpha.
 */
using UnityEngine;
using System.Collections;
public class PlayerScript : MonoBehaviour {

	private Vector3 holdDirection;
	private Vector3 releaseDirection;
	
	private Vector3 moveVector = new Vector3(0, 0, 0);
	
	private float targetSpeed;
	private float currentSpeed;
	
	private float timewarp = 1;//add more value when more lives (eg 2 = half speed)
	
	private bool dead;
	private int lifeLossDelay = 0;
	
	//CHECKPOINTS
	private Vector3 checkpointPos;
	private Vector3 checkpointHoldDir;
	private Vector3 checkpointRelDir;
	
	private GameObject playerModel;
	
	//HUD
	private GameObject hud_ArrowHold;
	private GameObject hud_ArrowRelease;
	
	//particles
	ParticleEmitter redParts;
	ParticleEmitter blueParts;
	private int redEmit = 0;
	private int blueEmit = 0;
	
	private int deathTime = 0;
	private float holdAngle;
	private float releaseAngle;
	private int lives; //15 is the max. Should be the size of livesArray
	private bool gameOver;
	private int score = 0;
	private int totalScore = 0;
	
	private int combo = 1;
	
	private int realScore;
	
	ArrayList livesArray = new ArrayList();
	
	TextMesh HUDcomboscore;
	TextMesh HUDtotalscore;
	TextMesh HUDrealtotalscore;
	
	private float myTimeDelta;
	
	//fading
	private bool fadingIn = false;
	private bool fadingOut = false;
	private float fadeAlpha = 0;
	public Texture2D fadeImg;
	private string targetLevel;
	
	CharacterController cController;
	
	void OnGUI() {
		
		Color col = new Color(1.0f, 1.0f, 1.0f, fadeAlpha);
		// then set the GUI's contents color
		GUI.color = col;
		Rect screenRect= new Rect(-50, -50, Screen.width+100, Screen.height+100);
		GUI.DrawTexture(screenRect, fadeImg);
	}
	
	void Start () {
		
		//score stuff
		GameObject textOne = GameObject.Find ("HUD_comboscore");
		HUDcomboscore = (TextMesh)textOne.GetComponent("TextMesh");
		
		GameObject textTwo = GameObject.Find ("HUD_totalscore");
		HUDtotalscore = (TextMesh)textTwo.GetComponent("TextMesh");
		
		GameObject textThree = GameObject.Find ("HUD_realtotalscore");
		HUDrealtotalscore = (TextMesh)textThree.GetComponent("TextMesh");
		
		
		// The running total and lives carry over between scenes through MasterScript, while the
		// level score and combo restart at 0 and 1.
		realScore = MasterScript.totalScore;
		lives = MasterScript.lives;
		
		
		HUDtotalscore.text = "Level Score: " + totalScore.ToString();
		HUDcomboscore.text = combo.ToString() + " x Combo: " + score.ToString();
		HUDrealtotalscore.text = "Total Score: " + realScore.ToString();
		
		
		
		GameObject life1 = GameObject.Find ("Life1");
		GameObject life2 = GameObject.Find ("Life2");
		GameObject life3 = GameObject.Find ("Life3");
		GameObject life4 = GameObject.Find ("Life4");
		GameObject life5 = GameObject.Find ("Life5");
		GameObject life6 = GameObject.Find ("Life6");
		GameObject life7 = GameObject.Find ("Life7");
		GameObject life8 = GameObject.Find ("Life8");
		GameObject life9 = GameObject.Find ("Life9");
		GameObject life10 = GameObject.Find ("Life10");
		GameObject life11 = GameObject.Find ("Life11");
		GameObject life12 = GameObject.Find ("Life12");
		GameObject life13 = GameObject.Find ("Life13");
		GameObject life14 = GameObject.Find ("Life14");
		GameObject life15 = GameObject.Find ("Life15");
		
		livesArray.Add(life1);
		livesArray.Add(life2);
		livesArray.Add(life3);
		livesArray.Add(life4);
		livesArray.Add(life5);
		livesArray.Add(life6);
		livesArray.Add(life7);
		livesArray.Add(life8);
		livesArray.Add(life9);
		livesArray.Add(life10);
		livesArray.Add(life11);
		livesArray.Add(life12);
		livesArray.Add(life13);
		livesArray.Add(life14);
		livesArray.Add(life15);
		
		//hide / show appropriate life icons
		for (int i=0; i<livesArray.Count; i++) {
			// Icon i shows when lives exceed i: with 3 lives icons 1 to 3 show, and with more than
			// 15 all of them show.
			if (lives>i) {
				((GameObject)livesArray[i]).renderer.enabled = true;
			} else {
				((GameObject)livesArray[i]).renderer.enabled = false;
			}
			
		}
		
		//set speed
		if (MasterScript.gameSpeed == 0) {targetSpeed = 10.0f;}
		// Values 0 to 4 give cruise speeds 10, 13, 17, 20 and 25; any other value leaves
		// targetSpeed at 0.
		if (MasterScript.gameSpeed == 1) {targetSpeed = 13.0f;}
		if (MasterScript.gameSpeed == 2) {targetSpeed = 17.0f;}
		if (MasterScript.gameSpeed == 3) {targetSpeed = 20.0f;}
		if (MasterScript.gameSpeed == 4) {targetSpeed = 25.0f;}
		
		//the checkpoint is the start, the beginning checkpoint
		checkpointPos = transform.position;
		checkpointHoldDir = holdDirection;
		checkpointRelDir = releaseDirection;
		
		
		//find those things. You know. Them particle systems and HUD object things
		hud_ArrowHold = GameObject.Find("ArrowHOLD");
		hud_ArrowRelease = GameObject.Find("ArrowRelease");
		
		GameObject pSystem = GameObject.Find ("PartsRed");
		GameObject pSystem2 = GameObject.Find ("PartsBlue");

		redParts = pSystem.GetComponent("ParticleEmitter") as ParticleEmitter;
		blueParts = pSystem2.GetComponent("ParticleEmitter") as ParticleEmitter;
		
		playerModel = GameObject.Find ("PlayaModel");
	
		cController = GetComponent(typeof(CharacterController)) as CharacterController;
	}

	void Update() {
		
		// Steering, heading and HUD arrows freeze while fading or dead.
		if (!fadingIn && !fadingOut && dead == false) {
			
			// myTimeDelta is the frame time in units of 1/70 s; a frame of 0.05 s or more is
			// printed and the previous value kept, so one long frame cannot make the speed easing
			// jump.
			if (Time.deltaTime < 0.05f) {
				myTimeDelta = Time.deltaTime * 70;
			} else {
				print( Time.deltaTime );
			}
			
			//DIRECTION / SPEED
			currentSpeed -= (currentSpeed - targetSpeed)*(0.04f*myTimeDelta);
			
			// currentSpeed, just eased toward targetSpeed by 4% of the gap per 1/70 s, is the push
			// added each frame; from 0 toward 10 it reaches 0.4 after one such frame.
			if (Input.GetButton("Button")) {
				moveVector += holdDirection * currentSpeed;
			}
			
			else {
				moveVector += releaseDirection * currentSpeed;
			}
			
			// Framerate-independent drag: 0.67 per 0.02 s.
			moveVector *= Mathf.Pow(0.67f,( Time.deltaTime)/(0.02f));
			
			// With 0.67 drag per 0.02 s and a push each 0.02 s, velocity settles near 0.67 / 0.33,
			// about 2 times currentSpeed along the chosen direction; timewarp scales only the
			// position step.
			transform.position += moveVector * Time.deltaTime * timewarp;
			
			//the model = always look where you're going
			float angle = Mathf.Atan2(moveVector.x, moveVector.z);
			// Atan2(x, z) is the heading from +z; moving along +x gives 90, so the model's yaw
			// becomes 0.
			angle = angle * 180 / Mathf.PI - 90;
			playerModel.transform.eulerAngles = new Vector3(0, angle, 0);
			
			
			//MONITOR WHERE YOU'RE GOING!
			angle = Mathf.Atan2(holdDirection.x, holdDirection.z);
			angle = angle * 180 / Mathf.PI - 90;
			// Each frame keeps 80% of the gap to the target angle, so a 100 degree turn shows as
			// 80, then 64 degrees left.
			holdAngle = angle - (angle - holdAngle) * 0.8f;
			hud_ArrowHold.transform.localEulerAngles = new Vector3(holdAngle, 90, 90);
			
			angle = Mathf.Atan2(releaseDirection.x, releaseDirection.z);
			angle = angle * 180 / Mathf.PI - 90;
			releaseAngle = angle - (angle - releaseAngle) * 0.8f;
			hud_ArrowRelease.transform.localEulerAngles = new Vector3(releaseAngle, 90, 90);
		}
	}
}
