using UnityEngine;

/// <summary>
/// Empty component with no behaviour; attaching it to an object changes nothing at runtime.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
