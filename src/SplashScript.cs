/*
 * Plays a 26-frame looping animation by swapping the main texture of this object's material. Start
 * copies the inspector frames into texArray in order, Update picks a frame from elapsed time, and
 * FixedUpdate applies whichever frame Update last chose.
 */
using UnityEngine;

public class SplashScript : MonoBehaviour {

		public Texture2D fadeTex;
		public Texture2D bgTex;

		public Texture2D frame1;	
		public Texture2D frame2;
		public Texture2D frame3;
		public Texture2D frame4;
		public Texture2D frame5;
		public Texture2D frame6;
		public Texture2D frame7;
		public Texture2D frame8;
		public Texture2D frame9;
		public Texture2D frame10;
		public Texture2D frame11;
		public Texture2D frame12;
		public Texture2D frame13;
		public Texture2D frame14;
		public Texture2D frame15;
		public Texture2D frame16;
		public Texture2D frame17;
		public Texture2D frame18;
		public Texture2D frame19;
		public Texture2D frame20;
		public Texture2D frame21;
		public Texture2D frame22;
		public Texture2D frame23;
		public Texture2D frame24;
		public Texture2D frame25;
		public Texture2D frame26;
		private Texture2D splashTex;
		private string fadeState = "IN";
		private float fadeAlpha = 1.0f;
	
		
	
		private Texture2D[] texArray;
		private float currentFrame;


 // Use this for initialization
	void Start () {
		
		splashTex = frame1;
	
		// The array size must match the 26 assignments below and the modulus in Update.
		texArray = new Texture2D [26];
		
		texArray[0] = frame1;
		texArray[1] = frame2;
		texArray[2] = frame3;
		texArray[3] = frame4;
		texArray[4] = frame5;
		texArray[5] = frame6;
		texArray[6] = frame7;
		texArray[7] = frame8;
		texArray[8] = frame9;
		texArray[9] = frame10;
		texArray[10] = frame11;
		texArray[11] = frame12;
		texArray[12] = frame13;
		texArray[13] = frame14;
		texArray[14] = frame15;
		texArray[15] = frame16;
		texArray[16] = frame17;
		texArray[17] = frame18;
		texArray[18] = frame19;
		texArray[19] = frame20;
		texArray[20] = frame21;
		texArray[21] = frame22;
		texArray[22] = frame23;
		texArray[23] = frame24;
		texArray[24] = frame25;
		texArray[25] = frame26;
	}
	
	// Update is called once per frame
	void Update () {
	 
	 
	 // Frames advance at 25 per second and wrap at 26. At Time.time 1.5 the value is 37.5, then
	 // 11.5 after the modulus, and truncation picks texArray[11], which is frame12.
	 currentFrame = Time.time * 25;
        currentFrame = (currentFrame % 26);
               
      splashTex = texArray[(int)currentFrame];
      
	 	
	}
    
    void FixedUpdate () {
    // splashTex starts as frame1 in Start, so this line has a texture to apply even before Update
    // first runs.
    renderer.material.mainTexture = splashTex;
    }
			
	}
