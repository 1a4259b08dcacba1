using UnityEngine;

/// <summary>
/// Pans the camera sideways at a fixed speed during attract mode.
/// </summary>
public class AttractCam : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
	
	 // Moves 0.1 units per physics step, so the speed follows the fixed timestep rather than the
	 // frame rate.
	 transform.position += new Vector3 (0.1f, 0, 0); 
	}
}
