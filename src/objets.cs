/*
 * Gives a resource object a resistance that drops by one per axe strike registered inside its
 * trigger, and destroys it once resistance reaches zero.
 */
using UnityEngine;

public class objets : MonoBehaviour {

	public int resistance = 5;
	public GameObject particle;
	public GameObject hache;


	public int typeOfParticle;

	public void Update () {
		if(resistance <= 0){
			Destroyed();
		}
	}


	public void OnTriggerStay (Collider hit) {
		if(hit.transform.name == "hache" && animHache.HacheHitted == true){
		print ("gay");
		SendMessage("ApplyDamage",1);
		if(typeOfParticle == 1){
		GameObject eff = (GameObject)Instantiate(particle, transform.Find("partTarget").position, transform.Find("partTarget").rotation);
		Destroy (eff, 1);
		}
		// Clearing the shared flag lets one swing count once, so the default resistance of 5 needs
		// five swings.
		animHache.HacheHitted = false;
		
	}
	}

	public void Destroyed() {
		Destroy(gameObject);

	}

	public void ApplyDamage (int damage) {
		resistance--;
	}
}
