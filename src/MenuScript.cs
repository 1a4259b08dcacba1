using UnityEngine;
using System.Collections;

/// <summary>
/// Menu that picks the game speed. A marker sweeps left and right, the item nearest to it is
/// enlarged, and pressing the button starts a new game at that item's index.
/// </summary>
public class MenuScript : MonoBehaviour {

	private bool pingpong = false;
	
	//stuff
	private bool hasletgo = false;
	
	//fading
	private bool fadingIn = true;
	private bool fadingOut = false;
	private float fadeAlpha = 1.0f;
	public Texture2D fadeImg;
	private string targetLevel;
	
	
	//menu
	private ArrayList menuItems = new ArrayList();
	
	/// <summary>
	/// Idle countdown in FixedUpdate steps. At Unity's default 0.02 s fixed step, 900 steps is
	/// about 18 seconds before the menu gives way to the intro scene.
	/// </summary>
	private int leaveMenu = 900;
	
	
	/// <summary>
	/// Draws a fullscreen fade texture every GUI pass. Its alpha follows fadeAlpha, so it is only
	/// invisible once fadeAlpha reaches 0. The 50-pixel overdraw on each side keeps the edges
	/// covered.
	/// </summary>
	void OnGUI() {
		
		Color col = new Color(1.0f, 1.0f, 1.0f, fadeAlpha);
		// then set the GUI's contents color
		GUI.color = col;
		Rect screenRect= new Rect(-50, -50, Screen.width+100, Screen.height+100);
		GUI.DrawTexture(screenRect, fadeImg);
	}
	
	void Start () {
		MasterScript.GetScores();
		
		GameObject objectOne = GameObject.Find ("1");
		GameObject objectTwo = GameObject.Find ("2");
		GameObject objectThree = GameObject.Find ("3");
		GameObject objectFour = GameObject.Find ("4");
		GameObject objectFive = GameObject.Find ("5");
		
		menuItems.Add(objectOne);
		menuItems.Add(objectTwo);
		menuItems.Add(objectThree);
		menuItems.Add(objectFour);
		menuItems.Add(objectFive);
	}
	
	/// <summary>
	/// Fade-in, fade-out and menu input never run in the same step. At 0.02 alpha per step each
	/// fade takes 50 steps.
	/// </summary>
	void FixedUpdate () {
	
		// fadin' in into the menu
		if (fadingIn) {
			fadeAlpha -= 0.02f;
			
			if (fadeAlpha <= 0) {
				fadeAlpha = 0;
				fadingIn = false;
			}
		}
		
		//fading out to another scene
		else if (fadingOut) {
			fadeAlpha += 0.02f;
		
			if (fadeAlpha >= 1) {
				fadeAlpha = 1;
				
				// Runs every step once alpha reaches 1 until the new scene replaces this one.
				Application.LoadLevel(targetLevel);
			}
		}
		
		//standard menu routine
		else {
			
			leaveMenu--;
			
			if (leaveMenu < 0) {
				targetLevel = "introScene";
				fadingOut = true;
			}
			
			
			
			if (pingpong) { //if pingpong is true
				transform.Translate(0.14f,0.0f,0.0f);
				Vector3 pos = transform.position;
				if (pos.x > 9) {pingpong = !pingpong;}
			}
			
			else { //if pingpong is false
				transform.Translate(-0.14f,0.0f,0.0f);
				if (transform.position.x < -9) {pingpong = !pingpong;}
			}
			
			
			//define the nearestIndex (assume it's the 0th index or object)
			float nearestDistance = 10000;
			int nearestIndex = 0;
			
			//run through all yumens to check distances
			for (int i=0; i<menuItems.Count; i++) {
				
				//calculate the distance between the player
				//and each yumen in turn
				float tempDistance = Vector3.Distance(transform.position, ((GameObject)menuItems[i]).transform.position );
				
				//if the tempDistance is less than the nearestDistance, set the nearestDistance
				//and the nearestIndex to equal the current scenario
				if (tempDistance < nearestDistance) {
					nearestDistance = tempDistance;
					nearestIndex = i;
				}
				
				//make all the items littler
				((GameObject)menuItems[i]).transform.localScale = new Vector3(0.35F, 0.35F, 1);
			}
			
			
			//make the most central item embiggen
			((GameObject)menuItems[nearestIndex]).transform.localScale = new Vector3(0.6F, 0.6F, 1);
			
			if (Input.GetButton("Button")) {
				
				// Without this, a button still held from the previous scene would start a game
				// immediately. Input only counts after one step without the button held.
				if (hasletgo) {
				
					targetLevel = "betweenLevelScene";
					fadingOut = true;
					
					// The index of the enlarged item becomes gameSpeed. The player scripts only
					// map 0 to 4, so this relies on exactly five items, named "1" to "5".
					MasterScript.gameSpeed = nearestIndex;
					
					MasterScript.totalScore = 0;
					MasterScript.levelScore = 0;
					MasterScript.lives = 10;
					
					MasterScript.totalLevels = 0;
				}
			} else {
				hasletgo = true;
			}
		}
	}
}
