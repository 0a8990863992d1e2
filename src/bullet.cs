/*
 * Pushes the object forward once, then destroys it after 3 seconds or on touching an object named
 * monstre.
 */
using UnityEngine;
using System.Collections;

public class bullet : MonoBehaviour {

	public IEnumerator Start () {
		rigidbody.AddForce (transform.forward * 2000);
		yield return new WaitForSeconds (3);
		Destroy (gameObject);
	}

	public void OnCollisionEnter(Collision col){
		if(col.gameObject.name == "monstre"){
			Destroy (gameObject);
		}
	}
}
