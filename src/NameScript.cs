/*
 * Lets the player spell a five-letter name for a new high score with one button, by stopping a
 * marker that circles a ring of letter items. Start returns to the attract mode when the score
 * does not qualify, then collects the five name slots and the 28 ring items in an order whose
 * indices FixedUpdate depends on. Each fixed step runs the fade-in first, then the input and
 * selection routine, and after Enter is committed a fade-out to the attract mode. Releasing the
 * button commits the item under the marker, and committing Enter hands the joined slots to
 * MasterScript.SetScore.
 */
using UnityEngine;
using System.Collections;

public class NameScript : MonoBehaviour {

	/// <summary>
	/// Marker position on its ring in degrees; it only ever grows and is never wrapped, since sine
	/// and cosine repeat every 360.
	/// </summary>
	private float theAngle = 0;
	
	/// <summary>
	/// Index of the ring item nearest the marker: 0 to 25 are A to Z, 26 is Back, 27 is Enter. It
	/// persists between steps because the release handling reads the previous step's value before
	/// it is recomputed.
	/// </summary>
	private int nearestIndex = 0;
	
	private TextMesh[] nameDisplay;
	
	/// <summary>
	/// Slot being edited, from 0 to 5; at 5 every slot is committed and no letter is shown live.
	/// </summary>
	private int inputIndex = 0;
	
	//stuff
	private bool buttonIn = false;
	
	/// <summary>
	/// Stays false until a step sees the button up, so a press carried over from the previous scene
	/// is ignored.
	/// </summary>
	private bool hasletgo = false;
	
	//fading
	private bool fadingIn = true;
	private bool fadingOut = false;
	private float fadeAlpha = 1.0f;
	public Texture2D fadeImg;
	private string targetLevel;
	
	
	//menu
	private ArrayList menuItems = new ArrayList();
	
	
	void OnGUI() {
		
		Color col = new Color(1.0f, 1.0f, 1.0f, fadeAlpha);
		// then set the GUI's contents color
		GUI.color = col;
		Rect screenRect= new Rect(-50, -50, Screen.width+100, Screen.height+100);
		GUI.DrawTexture(screenRect, fadeImg);
	}
	
	void Start () {
		//if not a highscore, go back to the attract mode
		if (!MasterScript.IsHighscore()) {
			Application.LoadLevel("AttractMode");
		}
		
		
		GameObject o1 = GameObject.Find("Input1");
		GameObject o2 = GameObject.Find("Input2");
		GameObject o3 = GameObject.Find("Input3");
		GameObject o4 = GameObject.Find("Input4");
		GameObject o5 = GameObject.Find("Input5");
		
		
		nameDisplay = new TextMesh[5];
		
		nameDisplay[0] = (TextMesh) o1.GetComponent("TextMesh");
		nameDisplay[1] = (TextMesh) o2.GetComponent("TextMesh");
		nameDisplay[2] = (TextMesh) o3.GetComponent("TextMesh");
		nameDisplay[3] = (TextMesh) o4.GetComponent("TextMesh");
		nameDisplay[4] = (TextMesh) o5.GetComponent("TextMesh");
		
		
		GameObject objectA = GameObject.Find ("A");
		GameObject objectB = GameObject.Find ("B");
		GameObject objectC = GameObject.Find ("C");
		GameObject objectD = GameObject.Find ("D");
		GameObject objectE = GameObject.Find ("E");
		GameObject objectF = GameObject.Find ("F");
		GameObject objectG = GameObject.Find ("G");
		GameObject objectH = GameObject.Find ("H");
		GameObject objectI = GameObject.Find ("I");
		GameObject objectJ = GameObject.Find ("J");
		GameObject objectK = GameObject.Find ("K");
		GameObject objectL = GameObject.Find ("L");
		GameObject objectM = GameObject.Find ("M");
		GameObject objectN = GameObject.Find ("N");
		GameObject objectO = GameObject.Find ("O");
		GameObject objectP = GameObject.Find ("P");
		GameObject objectQ = GameObject.Find ("Q");
		GameObject objectR = GameObject.Find ("R");
		GameObject objectS = GameObject.Find ("S");
		GameObject objectT = GameObject.Find ("T");
		GameObject objectU = GameObject.Find ("U");
		GameObject objectV = GameObject.Find ("V");
		GameObject objectW = GameObject.Find ("W");
		GameObject objectX = GameObject.Find ("X");
		GameObject objectY = GameObject.Find ("Y");
		GameObject objectZ = GameObject.Find ("Z");
		
		GameObject objectBack = GameObject.Find("Back");
		GameObject objectEnter = GameObject.Find("Enter");
		
		//add them to the array
		menuItems.Add(objectA);
		menuItems.Add(objectB);
		menuItems.Add(objectC);
		menuItems.Add(objectD);
		menuItems.Add(objectE);
		menuItems.Add(objectF);
		menuItems.Add(objectG);
		menuItems.Add(objectH);
		menuItems.Add(objectI);
		menuItems.Add(objectJ);
		menuItems.Add(objectK);
		menuItems.Add(objectL);
		menuItems.Add(objectM);
		menuItems.Add(objectN);
		menuItems.Add(objectO);
		menuItems.Add(objectP);
		menuItems.Add(objectQ);
		menuItems.Add(objectR);
		menuItems.Add(objectS);
		menuItems.Add(objectT);
		menuItems.Add(objectU);
		menuItems.Add(objectV);
		menuItems.Add(objectW);
		menuItems.Add(objectX);
		menuItems.Add(objectY);
		menuItems.Add(objectZ);
		
		menuItems.Add(objectBack);
		menuItems.Add(objectEnter);
	}
	
	void FixedUpdate () {
		
		//fadin' in into the menu
		if (fadingIn) {
			// At 0.02 per fixed step the fade-in lasts 50 steps, and no input is read until it
			// ends.
			fadeAlpha -= 0.02f;
			
			if (fadeAlpha <= 0) {
				fadeAlpha = 0;
				fadingIn = false;
			}
		}
		
		//fading out to another scene
		else if (fadingOut) {
			fadeAlpha += 0.02f;
		
			// targetLevel must be set before fadingOut is raised, as it is loaded as soon as alpha
			// reaches 1.
			if (fadeAlpha >= 1) {
				fadeAlpha = 1;
				
				Application.LoadLevel(targetLevel);
			}
		}
		
		//standard menu routine
		else {
			
			if (Input.GetButton("Button")) {
				if (hasletgo) {
					// The press is only recorded here and acted on at release; while held the
					// marker slows from 1.3 to 0.3 degrees per step, making it easier to stop on
					// an item.
					buttonIn = true;
					theAngle += 0.3f;
				}
			}
			
			else {
				hasletgo = true;
				
				theAngle += 1.3f;
				
				// The first step after release commits the item selected in the previous step.
				if (buttonIn) {
					buttonIn = false;
					
					// Back blanks the current slot if it exists and steps back one slot, never
					// below 0. With inputIndex 2, slot 2 becomes a space and inputIndex becomes 1;
					// slot 1 then shows whatever is under the marker, a space while Back stays
					// selected.
					if (nearestIndex == 26) {
						if (inputIndex > 0) {
							if (inputIndex < 5) {
								nameDisplay[inputIndex].text = " ";
							}
							
							inputIndex--;
						}
					} else {
						// A letter leaves its live-shown text in the current slot and moves on, up
						// to 5; Enter does not move the index.
						if (inputIndex < 5 && nearestIndex != 27) {
							inputIndex++;
						}
					}
					
					// Enter joins the five slot texts in order, filled or not, stores them through
					// SetScore and fades out to the attract mode.
					if (nearestIndex == 27) {
						//set
						MasterScript.SetScore(nameDisplay[0].text + nameDisplay[1].text + nameDisplay[2].text + nameDisplay[3].text + nameDisplay[4].text);
						
						targetLevel = "AttractMode";
						fadingOut = true;
					}
				}
			}
			
			
			//calculate the new x,y,z values for the object
			//to move in a circular direction
			Vector3 pos = new Vector3(0.0f, 0.0f, 0.0f);
			
			// Circle of radius 4 about the origin: 0 degrees puts the marker at (0, 4), 90 degrees
			// at (4, 0).
			pos.x = Mathf.Sin(theAngle * Mathf.PI/180) * 4;
			pos.y = Mathf.Cos(theAngle * Mathf.PI/180) * 4;
			
			//set the object's position to u teh new one
			transform.position = pos;
			
			//rotate the object reverse to always face the centre
			transform.eulerAngles = new Vector3(0.0f, 0.0f, -theAngle + 180);
			
			
			//define the nearestIndex (assume it's the 0th index or object)
			float nearestDistance = 10000;
			// With the strict comparison below a tie keeps the lower index, and every item
			// distance must be under 10000 or index 0 is chosen by default.
			nearestIndex = 0;
			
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
			
			
			//if enter isn't pressed
			//display the letter on the name display
			
			if (inputIndex < nameDisplay.Length) {
			
				// While a slot is open it shows the letter under the marker live, so what is
				// visible at release is what gets committed; Back and Enter fall to the default
				// and show a space.
				switch (nearestIndex) {
					case 0:
						nameDisplay[inputIndex].text = "A";
						break;
					case 1:
						nameDisplay[inputIndex].text = "B";
						break;
					case 2:
						nameDisplay[inputIndex].text = "C";
						break;
					case 3:
						nameDisplay[inputIndex].text = "D";
						break;
					case 4:
						nameDisplay[inputIndex].text = "E";
						break;
					case 5:
						nameDisplay[inputIndex].text = "F";
						break;
					case 6:
						nameDisplay[inputIndex].text = "G";
						break;
					case 7:
						nameDisplay[inputIndex].text = "H";
						break;
					case 8:
						nameDisplay[inputIndex].text = "I";
						break;
					case 9:
						nameDisplay[inputIndex].text = "J";
						break;
					case 10:
						nameDisplay[inputIndex].text = "K";
						break;
					case 11:
						nameDisplay[inputIndex].text = "L";
						break;
					case 12:
						nameDisplay[inputIndex].text = "M";
						break;
					case 13:
						nameDisplay[inputIndex].text = "N";
						break;
					case 14:
						nameDisplay[inputIndex].text = "O";
						break;
					case 15:
						nameDisplay[inputIndex].text = "P";
						break;
					case 16:
						nameDisplay[inputIndex].text = "Q";
						break;
					case 17:
						nameDisplay[inputIndex].text = "R";
						break;
					case 18:
						nameDisplay[inputIndex].text = "S";
						break;
					case 19:
						nameDisplay[inputIndex].text = "T";
						break;
					case 20:
						nameDisplay[inputIndex].text = "U";
						break;
					case 21:
						nameDisplay[inputIndex].text = "V";
						break;
					case 22:
						nameDisplay[inputIndex].text = "W";
						break;
					case 23:
						nameDisplay[inputIndex].text = "X";
						break;
					case 24:
						nameDisplay[inputIndex].text = "Y";
						break;
					case 25:
						nameDisplay[inputIndex].text = "Z";
						break;
					default:
						nameDisplay[inputIndex].text = " ";
						break;
				}
			}
		}
	}
}
