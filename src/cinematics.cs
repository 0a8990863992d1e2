/*
 * Swaps the hero and main camera objects for a cinematic camera, driven by the static cinematic1:
 * at 1 the cinematic plays and a timer sets it to 2 after 8.48 seconds, which restores them.
 */
using UnityEngine;
using System.Collections;

public class cinematics : MonoBehaviour {

	public static int cinematic1 = 0;
	public GameObject scriptHeros;
	public GameObject scriptMainCamera;

	public GameObject cameraCinematic1;

	public void Start () {

	}

	public void Update () {
		// The activeSelf check starts the timer only once per cinematic.
		if(cinematic1 == 1 && !cameraCinematic1.activeSelf){
			Play(true);
			StartCoroutine(wait());
		}
		if(cinematic1 == 2 && cameraCinematic1.activeSelf)
			Play(false);
	}

	void Play (bool cinematic) {
		cameraCinematic1.SetActive(cinematic);
		scriptHeros.SetActive(!cinematic);
		scriptMainCamera.SetActive(!cinematic);
	}

	public IEnumerator wait()
	{
	yield return new WaitForSeconds(8.48f);
		cinematic1 = 2;
	}
}
