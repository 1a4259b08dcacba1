/*
 * Runs an intro scene that fades in from a solid overlay and plays this object's Idle animation.
 * It then fades out, either to the menu on a fresh button press or to AttractMode once the clip is
 * nearly done. The fade flow and the OnGUI overlay share fadeAlpha and work as in the high-score
 * screen.
 */
using UnityEngine;

public class IntroScript : MonoBehaviour {

     public Texture2D fadeImg;
  
   bool fadingOut = false;

        string targetLevel;
       bool hasletgo = false;
		
		private bool fadingIn = true;
		private float fadeAlpha = 1.0f;
	
		void OnGUI () {
		
		GUI.color = new Color (1, 1, 1, fadeAlpha);
		
		 Rect fade = new Rect(-50, -50, Screen.width + 100, Screen.height + 100);
		GUI.DrawTexture (fade, fadeImg);
	
	
  }  // Use this for initialization
	void Start () {
		

		}
	
	void FixedUpdate () {
	
	if (fadingIn) {
	
            fadeAlpha -= 0.02f;

        
            if (fadeAlpha <= 0.0f) {
              
                    fadeAlpha = 0.0f;
                
                    fadingIn = false;
               
            }
	     } else if (fadingOut) {
            fadeAlpha += 0.02f;

            if (fadeAlpha >= 1.0f) {
                
                    fadeAlpha = 1.0f;
                 
                    Application.LoadLevel(targetLevel);
            }
        }	else 
	
     { 
      
       if (Input.GetButton("Button")) {
       if (hasletgo)
        {
         targetLevel = "menuScene";
                fadingOut = true; 
        }
       
         }
        
        else { 
            hasletgo = true;
         }
		 
	}
	  
	// The speed is set on every fixed step, slowing the Idle clip to 65% of normal, and this line
	// runs whatever the fade state is.
	animation["Idle"].speed = 0.65f;
	// Past 95% of the clip this sets the fade-out, unless the button has already chosen the menu.
	if (animation["Idle"].normalizedTime > 0.95f && !fadingOut){
		

			
	fadingOut = true;
		targetLevel = "AttractMode";
		
		
			}
			
		}
	}
