/*
 * Runs the high-score screen. On start it fills fifty TextMesh labels, ten ranks for each of five
 * difficulty lists read from MasterScript. It then drives a full-screen fade: FixedUpdate steps
 * through fade-in, idle and fade-out, and OnGUI draws the overlay using the shared fadeAlpha.
 * While idle, either a countdown running out or a fresh button press sets targetLevel to the menu
 * scene and starts the fade-out. The scene is loaded once the overlay is fully opaque.
 */
using UnityEngine;

public class AttractScript : MonoBehaviour {

/// <summary>
/// Overlay texture drawn over the whole screen in OnGUI and tinted by fadeAlpha, so it hides the
/// scene at 1 and vanishes at 0.
/// </summary>
public Texture2D fadeImg;
  
   
   void OnGUI () {
		
		// GUI.color multiplies whatever GUI draws, so only the alpha changes here: 1 gives a solid
		// overlay and 0 draws nothing visible.
		GUI.color = new Color (1, 1, 1, fadeAlpha);
		
		 // The rectangle extends 50 pixels past each screen edge, so a 1920x1080 screen gets a
		 // 2020x1180 quad starting at (-50, -50), leaving no uncovered border.
		 Rect fade = new Rect(-50, -50, Screen.width + 100, Screen.height + 100);
		GUI.DrawTexture (fade, fadeImg);
	
	
  } 

  
        /// <summary>
        /// Idle countdown in fixed steps, decremented only after the fade-in ends. Once it drops
        /// below zero, after 1401 decrements, the screen returns to the menu; at a 0.02 s fixed
        /// step that is about 28 seconds.
        /// </summary>
        private int leaveMenu = 1400;
		/// <summary>
		/// FixedUpdate checks fadingIn before fadingOut, so neither input nor the countdown is read
		/// until the fade-in has finished.
		/// </summary>
		private bool fadingIn = true;
		/// <summary>
		/// Shared between FixedUpdate, which changes it, and OnGUI, which draws with it. Starting
		/// at 1 means the scene opens behind a solid overlay.
		/// </summary>
		private float fadeAlpha = 1.0f;
		/// <summary>
		/// Labels for the score rows, as wired in Start: A to E hold the easy, normal, hard, expert
		/// and insane lists, and the number is the rank from 1 to 10.
		/// </summary>
		private TextMesh A1text;
		private TextMesh A2text;
		private TextMesh A3text;
		private TextMesh A4text;
		private TextMesh A5text;
		private TextMesh A6text;
		private TextMesh A7text;
		private TextMesh A8text;
		private TextMesh A9text;
		private TextMesh A10text;
		private TextMesh B1text;
		private TextMesh B2text;
		private TextMesh B3text;
		private TextMesh B4text;
		private TextMesh B5text;
		private TextMesh B6text;
		private TextMesh B7text;
		private TextMesh B8text;
		private TextMesh B9text;
		private TextMesh B10text;
		private TextMesh C1text;
		private TextMesh C2text;
		private TextMesh C3text;
		private TextMesh C4text;
		private TextMesh C5text;
		private TextMesh C6text;
		private TextMesh C7text;
		private TextMesh C8text;
		private TextMesh C9text;
		private TextMesh C10text;
		private TextMesh D1text;
		private TextMesh D2text;
		private TextMesh D3text;
		private TextMesh D4text;
		private TextMesh D5text;
		private TextMesh D6text;
		private TextMesh D7text;
		private TextMesh D8text;
		private TextMesh D9text;
		private TextMesh D10text;
		private TextMesh E1text;
		private TextMesh E2text;
		private TextMesh E3text;
		private TextMesh E4text;
		private TextMesh E5text;
		private TextMesh E6text;
		private TextMesh E7text;
		private TextMesh E8text;
		private TextMesh E9text;
		private TextMesh E10text;
		/// <summary>
		/// Stays false until a fixed step sees the button up, so a press still held from the
		/// previous scene cannot skip this screen.
		/// </summary>
		private bool hasletgo = false;
		/// <summary>
		/// Scene name passed to Application.LoadLevel when the fade-out completes; it is set
		/// together with fadingOut.
		/// </summary>
		private string targetLevel;
		private bool fadingOut = false;


	
	// Use this for initialization
	void Start () {
			
		
				// Each label is looked up by its scene object name. GameObject.Find returns null
				// when no active object has that name, and the GetComponent call below would then
				// throw.
				GameObject easy1 = GameObject.Find("easy1");
				GameObject easy2 = GameObject.Find("easy2");
				GameObject easy3 = GameObject.Find("easy3");
				GameObject	easy4 = GameObject.Find("easy4");
				GameObject easy5 = GameObject.Find("easy5");
				GameObject easy6 = GameObject.Find("easy6");
				GameObject easy7 = GameObject.Find("easy7");
				GameObject easy8 = GameObject.Find("easy8");
				GameObject easy9 = GameObject.Find("easy9");
				GameObject easy10 = GameObject.Find("easy10");
				
				GameObject normal1 = GameObject.Find("normal1");
				GameObject normal2 = GameObject.Find("normal2");
				GameObject normal3 = GameObject.Find("normal3");
				GameObject normal4 = GameObject.Find("normal4");
				GameObject normal5 = GameObject.Find("normal5");
				GameObject normal6 = GameObject.Find("normal6");
				GameObject normal7 = GameObject.Find("normal7");
				GameObject normal8 = GameObject.Find("normal8");
				GameObject normal9 = GameObject.Find("normal9");
				GameObject normal10 = GameObject.Find("normal10");
				
				GameObject hard1 = GameObject.Find("hard1");
				GameObject hard2 = GameObject.Find("hard2");
				GameObject hard3 = GameObject.Find("hard3");
				GameObject hard4 = GameObject.Find("hard4");
				GameObject hard5 = GameObject.Find("hard5");
				GameObject hard6 = GameObject.Find("hard6");
				GameObject hard7 = GameObject.Find("hard7");
				GameObject hard8 = GameObject.Find("hard8");
				GameObject hard9 = GameObject.Find("hard9");
				GameObject hard10 = GameObject.Find("hard10");
				
				GameObject expert1 = GameObject.Find("expert1");
				GameObject expert2 = GameObject.Find("expert2");
				GameObject expert3 = GameObject.Find("expert3");
				GameObject expert4 = GameObject.Find("expert4");
				GameObject expert5 = GameObject.Find("expert5");
				GameObject expert6 = GameObject.Find("expert6");
				GameObject expert7 = GameObject.Find("expert7");
				GameObject expert8 = GameObject.Find("expert8");
				GameObject expert9 = GameObject.Find("expert9");
				GameObject expert10 = GameObject.Find("expert10");
				
				GameObject insane1 = GameObject.Find("insane1");
				GameObject insane2 = GameObject.Find("insane2");
				GameObject insane3 = GameObject.Find("insane3");
				GameObject insane4 = GameObject.Find("insane4");
				GameObject insane5 = GameObject.Find("insane5");
				GameObject insane6 = GameObject.Find("insane6");
				GameObject insane7 = GameObject.Find("insane7");
				GameObject insane8 = GameObject.Find("insane8");
				GameObject insane9 = GameObject.Find("insane9");
				GameObject insane10 = GameObject.Find("insane10");
				
				// GetComponent by string returns a Component, hence the cast. A missing TextMesh
				// gives null, and the text assignment below would then fail.
				A1text = (TextMesh)easy1.GetComponent("TextMesh");
				A2text = (TextMesh)easy2.GetComponent("TextMesh");
				A3text = (TextMesh)easy3.GetComponent("TextMesh");
				A4text = (TextMesh)easy4.GetComponent("TextMesh");
				A5text = (TextMesh)easy5.GetComponent("TextMesh");
				A6text = (TextMesh)easy6.GetComponent("TextMesh");
				A7text = (TextMesh)easy7.GetComponent("TextMesh");
				A8text = (TextMesh)easy8.GetComponent("TextMesh");
				A9text = (TextMesh)easy9.GetComponent("TextMesh");
				A10text = (TextMesh)easy10.GetComponent("TextMesh");
				
				B1text = (TextMesh)normal1.GetComponent("TextMesh");
				B2text = (TextMesh)normal2.GetComponent("TextMesh");
				B3text = (TextMesh)normal3.GetComponent("TextMesh");
				B4text = (TextMesh)normal4.GetComponent("TextMesh");
				B5text = (TextMesh)normal5.GetComponent("TextMesh");
				B6text = (TextMesh)normal6.GetComponent("TextMesh");
				B7text = (TextMesh)normal7.GetComponent("TextMesh");
				B8text = (TextMesh)normal8.GetComponent("TextMesh");
				B9text = (TextMesh)normal9.GetComponent("TextMesh");
				B10text = (TextMesh)normal10.GetComponent("TextMesh");
				
				C1text = (TextMesh)hard1.GetComponent("TextMesh");
				C2text = (TextMesh)hard2.GetComponent("TextMesh");
				C3text = (TextMesh)hard3.GetComponent("TextMesh");
				C4text = (TextMesh)hard4.GetComponent("TextMesh");
				C5text = (TextMesh)hard5.GetComponent("TextMesh");
				C6text = (TextMesh)hard6.GetComponent("TextMesh");
				C7text = (TextMesh)hard7.GetComponent("TextMesh");
				C8text = (TextMesh)hard8.GetComponent("TextMesh");
				C9text = (TextMesh)hard9.GetComponent("TextMesh");
				C10text = (TextMesh)hard10.GetComponent("TextMesh");
				
				D1text = (TextMesh)expert1.GetComponent("TextMesh");
				D2text = (TextMesh)expert2.GetComponent("TextMesh");
				D3text = (TextMesh)expert3.GetComponent("TextMesh");
				D4text = (TextMesh)expert4.GetComponent("TextMesh");
				D5text = (TextMesh)expert5.GetComponent("TextMesh");
				D6text = (TextMesh)expert6.GetComponent("TextMesh");
				D7text = (TextMesh)expert7.GetComponent("TextMesh");
				D8text = (TextMesh)expert8.GetComponent("TextMesh");
				D9text = (TextMesh)expert9.GetComponent("TextMesh");
				D10text = (TextMesh)expert10.GetComponent("TextMesh");
				
				E1text = (TextMesh)insane1.GetComponent("TextMesh");
				E2text = (TextMesh)insane2.GetComponent("TextMesh");
				E3text = (TextMesh)insane3.GetComponent("TextMesh");
				E4text = (TextMesh)insane4.GetComponent("TextMesh");
				E5text = (TextMesh)insane5.GetComponent("TextMesh");
				E6text = (TextMesh)insane6.GetComponent("TextMesh");
				E7text = (TextMesh)insane7.GetComponent("TextMesh");
				E8text = (TextMesh)insane8.GetComponent("TextMesh");
				E9text = (TextMesh)insane9.GetComponent("TextMesh");
				E10text = (TextMesh)insane10.GetComponent("TextMesh");
				
				// GetScores runs before any list is read. Every row reads indices 0 to 9, so each
				// list needs at least ten entries. A row is built as rank, name and score
				// separated by spaces, so an entry named AAA with 500 in easyScores[0] shows as
				// "1: AAA 500".
				MasterScript.GetScores();
				A1text.text = "1: "+MasterScript.easyScores[0].name+" "+MasterScript.easyScores[0].score;
				A2text.text = "2: "+MasterScript.easyScores[1].name+" "+MasterScript.easyScores[1].score;
				A3text.text = "3: "+MasterScript.easyScores[2].name+" "+MasterScript.easyScores[2].score;
				A4text.text = "4: "+MasterScript.easyScores[3].name+" "+MasterScript.easyScores[3].score;
				A5text.text = "5: "+MasterScript.easyScores[4].name+" "+MasterScript.easyScores[4].score;
				A6text.text = "6: "+MasterScript.easyScores[5].name+" "+MasterScript.easyScores[5].score;
				A7text.text = "7: "+MasterScript.easyScores[6].name+" "+MasterScript.easyScores[6].score;
				A8text.text = "8: "+MasterScript.easyScores[7].name+" "+MasterScript.easyScores[7].score;
				A9text.text = "9: "+MasterScript.easyScores[8].name+" "+MasterScript.easyScores[8].score;
				A10text.text = "10: "+MasterScript.easyScores[9].name+" "+MasterScript.easyScores[9].score;
				
				B1text.text = "1: "+MasterScript.normalScores[0].name+" "+MasterScript.normalScores[0].score;
				B2text.text = "2: "+MasterScript.normalScores[1].name+" "+MasterScript.normalScores[1].score;
				B3text.text = "3: "+MasterScript.normalScores[2].name+" "+MasterScript.normalScores[2].score;
				B4text.text = "4: "+MasterScript.normalScores[3].name+" "+MasterScript.normalScores[3].score;
				B5text.text = "5: "+MasterScript.normalScores[4].name+" "+MasterScript.normalScores[4].score;
				B6text.text = "6: "+MasterScript.normalScores[5].name+" "+MasterScript.normalScores[5].score;
				B7text.text = "7: "+MasterScript.normalScores[6].name+" "+MasterScript.normalScores[6].score;
				B8text.text = "8: "+MasterScript.normalScores[7].name+" "+MasterScript.normalScores[7].score;
				B9text.text = "9: "+MasterScript.normalScores[8].name+" "+MasterScript.normalScores[8].score;
				B10text.text = "10: "+MasterScript.normalScores[9].name+" "+MasterScript.normalScores[9].score;
				
				C1text.text = "1: "+MasterScript.hardScores[0].name+" "+MasterScript.hardScores[0].score;
				C2text.text = "2: "+MasterScript.hardScores[1].name+" "+MasterScript.hardScores[1].score;
				C3text.text = "3: "+MasterScript.hardScores[2].name+" "+MasterScript.hardScores[2].score;
				C4text.text = "4: "+MasterScript.hardScores[3].name+" "+MasterScript.hardScores[3].score;
				C5text.text = "5: "+MasterScript.hardScores[4].name+" "+MasterScript.hardScores[4].score;
				C6text.text = "6: "+MasterScript.hardScores[5].name+" "+MasterScript.hardScores[5].score;
				C7text.text = "7: "+MasterScript.hardScores[6].name+" "+MasterScript.hardScores[6].score;
				C8text.text = "8: "+MasterScript.hardScores[7].name+" "+MasterScript.hardScores[7].score;
				C9text.text = "9: "+MasterScript.hardScores[8].name+" "+MasterScript.hardScores[8].score;
				C10text.text = "10: "+MasterScript.hardScores[9].name+" "+MasterScript.hardScores[9].score;
			
				D1text.text = "1: "+MasterScript.expertScores[0].name+" "+MasterScript.expertScores[0].score;
				D2text.text = "2: "+MasterScript.expertScores[1].name+" "+MasterScript.expertScores[1].score;
				D3text.text = "3: "+MasterScript.expertScores[2].name+" "+MasterScript.expertScores[2].score;
				D4text.text = "4: "+MasterScript.expertScores[3].name+" "+MasterScript.expertScores[3].score;
				D5text.text = "5: "+MasterScript.expertScores[4].name+" "+MasterScript.expertScores[4].score;
				D6text.text = "6: "+MasterScript.expertScores[5].name+" "+MasterScript.expertScores[5].score;
				D7text.text = "7: "+MasterScript.expertScores[6].name+" "+MasterScript.expertScores[6].score;
				D8text.text = "8: "+MasterScript.expertScores[7].name+" "+MasterScript.expertScores[7].score;
				D9text.text = "9: "+MasterScript.expertScores[8].name+" "+MasterScript.expertScores[8].score;
				D10text.text = "10: "+MasterScript.expertScores[9].name+" "+MasterScript.expertScores[9].score;
			
				E1text.text = "1: "+MasterScript.insaneScores[0].name+" "+MasterScript.insaneScores[0].score;
				E2text.text = "2: "+MasterScript.insaneScores[1].name+" "+MasterScript.insaneScores[1].score;
				E3text.text = "3: "+MasterScript.insaneScores[2].name+" "+MasterScript.insaneScores[2].score;
				E4text.text = "4: "+MasterScript.insaneScores[3].name+" "+MasterScript.insaneScores[3].score;
				E5text.text = "5: "+MasterScript.insaneScores[4].name+" "+MasterScript.insaneScores[4].score;
				E6text.text = "6: "+MasterScript.insaneScores[5].name+" "+MasterScript.insaneScores[5].score;
				E7text.text = "7: "+MasterScript.insaneScores[6].name+" "+MasterScript.insaneScores[6].score;
				E8text.text = "8: "+MasterScript.insaneScores[7].name+" "+MasterScript.insaneScores[7].score;
				E9text.text = "9: "+MasterScript.insaneScores[8].name+" "+MasterScript.insaneScores[8].score;
				E10text.text = "10: "+MasterScript.insaneScores[9].name+" "+MasterScript.insaneScores[9].score;
		}
					
	
	/// <summary>
	/// Exactly one branch runs per fixed step: fade-in, else fade-out, else idle handling. A
	/// fade-out started while idle therefore takes effect from the next step, and input is ignored
	/// during both fades.
	/// </summary>
	void FixedUpdate () {
	
	
	if (fadingIn) {
	
            // Falling by 0.02 per fixed step, the overlay clears in about 50 steps. Float rounding
            // may leave it slightly above or below zero, which the check below absorbs.
            fadeAlpha -= 0.02f;

      
            // Clamping to 0 keeps OnGUI from seeing a negative alpha, and clearing fadingIn hands
            // control to the idle branch.
            if (fadeAlpha <= 0.0f) {
             
                    fadeAlpha = 0.0f;
          
                    fadingIn = false;
           
            }
			}
			


		else if (fadingOut) {
            // Mirror of the fade-in, taking about 50 steps from 0 to a solid overlay.
            fadeAlpha += 0.02f;

            if (fadeAlpha >= 1.0f) {
               
                    fadeAlpha = 1.0f;
              
                    // The scene change waits until the overlay is fully opaque, so the switch is
                    // hidden behind the fade.
                    Application.LoadLevel(targetLevel);
            }
        }
		
		else { 
		// The countdown only runs in the idle branch, so the fade-in time does not use up any of
		// the 1400 steps.
		leaveMenu--;
		
		
		if (leaveMenu <0) {
		targetLevel = "menuScene";
		fadingOut = true;
						}
					
       // GetButton is true for every step the input named Button is held. A press only counts if
       // hasletgo is already true; otherwise the held button leaves the flag false until it is
       // released.
       if (Input.GetButton("Button")) {
       if (hasletgo)
        {
         targetLevel = "menuScene";
                fadingOut = true; 
        }
       
         }
        
        else { 
            // The first step with the button up arms the next press.
            hasletgo = true;
			}
		}
		}
		
	}
