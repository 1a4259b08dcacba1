using UnityEngine;

/// <summary>
/// Orbits the menu camera one degree per fixed step around a point 1.8 up, 6 units back and pitched
/// 20 degrees down. At 0.02 s per step that is one full turn every 7.2 s.
/// </summary>
public class menuCam : MonoBehaviour {
	
	private float angle = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		// Unbounded, but eulerAngles wraps it, so only precision limits very long sessions.
		angle += 1;
		
		//MOVE YOSELF
		transform.position = new Vector3(0,1.8f + 0,0);
		transform.eulerAngles = new Vector3(20, angle,0);
		
		//move the camera backwards cuz we're some schmuck that
		//is too lazy to move a camera's position vector
		//God save us all
		transform.Translate(0,0,-6);
	}
}
