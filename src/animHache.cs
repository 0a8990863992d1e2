using UnityEngine;
using System.Collections;

public class animHache : MonoBehaviour {

	public Animation anim;
	
	public static bool HacheHitted = false;
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
		anim.CrossFade("HitHache",0.2f);
		HacheHitted = true;
		}
		
		// HacheHitted stays true only while HitHache plays; objets also clears it after a single
		// hit.
		if(!anim["HitHache"].enabled) HacheHitted = false;
	}
	
	public IEnumerator WaitOklm(float sec){
	yield return new WaitForSeconds(sec);
	}
	
}
