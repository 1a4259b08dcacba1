using UnityEngine;

/// <summary>
/// Scrolls the floor toward -z and jumps it forward 10 units past -10. This loops seamlessly only
/// if the floor pattern repeats every 10 units.
/// </summary>
public class menuFloor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		transform.Translate(0, 0, -0.07f);
		
		//if off the edge of the page, get back on
		if (transform.position.z < -10) {
			transform.Translate(0,0,10);
		}
	}
}
