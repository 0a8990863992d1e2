using UnityEngine;

public class enemy : MonoBehaviour {
	
	public int life_monstre = 30;

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if(life_monstre <= 0){
			Destroy(gameObject);
			}
	}
	
	/// <summary>
	/// Each bullet removes 10, so three hits bring 30 life to zero.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "bullet"){
			life_monstre -= 10;
		}
	}
}
