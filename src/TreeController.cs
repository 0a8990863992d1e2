using UnityEngine;

public class TreeController : MonoBehaviour {

	public int treeHealth = 5;

	// Update is called once per frame
	void Update () {
		if(treeHealth <= 0){
			Destroy(gameObject);
			}
	}
}
