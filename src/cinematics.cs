using UnityEngine;
using System.Collections;

public class cinematics : MonoBehaviour {

	public static int cinematic1 = 0;
	public GameObject scriptHeros;
	public GameObject scriptMainCamera;

	public GameObject cameraCinematic1;

	public void Start () {

	}

	/// <summary>
	/// After 8.48 seconds, sets the shared cinematic1 flag to 2.
	/// </summary>
	public IEnumerator wait()
	{
	yield return new WaitForSeconds(8.48f);
		cinematic1 = 2;
	}
}
