/*
 * Moves the player with one button, pushing the velocity along holdDirection while it is held and
 * along releaseDirection otherwise. Start fills the score HUD, shows one icon per life from
 * MasterScript.lives, picks a cruise speed from MasterScript.gameSpeed, records the starting
 * checkpoint and finds the HUD arrows, particle emitters and model. Update, skipped only while
 * dead, integrates the motion, faces the model along its velocity and eases the HUD arrows toward
 * their directions.
 */
using UnityEngine;
using System.Collections;
public class PlayerScript_update : MonoBehaviour {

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
	private int score = 0;
	private int totalScore = 0;
	
	private int combo = 1;
	
	ArrayList livesArray = new ArrayList();
	
	TextMesh HUDcomboscore;
	TextMesh HUDtotalscore;
	
	private float myTimeDelta;
	
	void Start () {
		
		GameObject textOne = GameObject.Find ("HUD_comboscore");
		HUDcomboscore = (TextMesh)textOne.GetComponent("TextMesh");
		
		GameObject textTwo = GameObject.Find ("HUD_totalscore");
		HUDtotalscore = (TextMesh)textTwo.GetComponent("TextMesh");
		
		// Both HUD lines open with the starting values: total 0, combo 1 and combo score 0.
		HUDtotalscore.text = "Total Score: " + totalScore.ToString();
		HUDcomboscore.text = combo.ToString() + " x Combo: " + score.ToString();
		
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
		lives = MasterScript.lives;
		// Each icon is shown exactly when lives exceeds its index, so 0 lives hides all 15 and 15
		// or more shows all.
		for (int i=0; i<livesArray.Count; i++) {
			((GameObject)livesArray[i]).renderer.enabled = lives>i;
		}
		
		// Values 0 to 4 give cruise speeds 8, 10, 13, 16 and 20; any other value leaves
		// targetSpeed at 0.
		if (MasterScript.gameSpeed == 0) {targetSpeed = 8.0f;}
		if (MasterScript.gameSpeed == 1) {targetSpeed = 10.0f;}
		if (MasterScript.gameSpeed == 2) {targetSpeed = 13.0f;}
		if (MasterScript.gameSpeed == 3) {targetSpeed = 16.0f;}
		if (MasterScript.gameSpeed == 4) {targetSpeed = 20.0f;}
		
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
	}

	void Update() {
			


		if (dead == false) {
			
			//small framerates can affect velocity maths
			if (Time.deltaTime < 0.05f) {
				// At 70 frames per second myTimeDelta is 1; before the first frame under 0.05 s it
				// is still 0, so currentSpeed stays at 0 until then.
				myTimeDelta = Time.deltaTime * 70;
			} else {
				print( Time.deltaTime );
			}
		
			//DIRECTION / SPEED
			currentSpeed -= (currentSpeed - targetSpeed)*(0.04f*myTimeDelta);
			
			if (Input.GetButton("Button")) {
			   	moveVector += holdDirection * currentSpeed;
			}
			
			else {
				moveVector += releaseDirection * currentSpeed;
			}
			
			// The factor is 0.67 for a 0.02 s frame and 0.67 squared, about 0.45, for a 0.04 s
			// frame, so the decay per second is the same at any frame rate.
			moveVector *= Mathf.Pow(0.67f,( Time.deltaTime)/(0.02f));
			
			transform.position += moveVector * Time.deltaTime * timewarp;
			
			//the model = always look where you're going
			float angle = Mathf.Atan2(moveVector.x, moveVector.z);
			// The minus 90 turns the heading from +z into the model's yaw: velocity along +z gives
			// -90.
			angle = angle * 180 / Mathf.PI - 90;
			playerModel.transform.eulerAngles = new Vector3(0, angle, 0);
			
			
			//MONITOR WHERE YOU'RE GOING!
			angle = Mathf.Atan2(holdDirection.x, holdDirection.z);
			angle = angle * 180 / Mathf.PI - 90;
			// The displayed angle keeps 80% of its gap to the target each frame, so a 50 degree
			// gap closes to 40, then 32.
			holdAngle = angle - (angle - holdAngle) * 0.8f;
			hud_ArrowHold.transform.localEulerAngles = new Vector3(holdAngle, 90, 90);
			
			angle = Mathf.Atan2(releaseDirection.x, releaseDirection.z);
			angle = angle * 180 / Mathf.PI - 90;
			releaseAngle = angle - (angle - releaseAngle) * 0.8f;
			hud_ArrowRelease.transform.localEulerAngles = new Vector3(releaseAngle, 90, 90);
		}
	}
}
