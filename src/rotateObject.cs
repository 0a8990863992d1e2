using UnityEngine;

public class rotateObject : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		// Spins about y at 150 degrees per second whatever the frame rate.
		gameObject.transform.Rotate(0, 15*Time.deltaTime * 10, 0);	
	}
}
