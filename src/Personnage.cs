/*
 * Holds the player's health, experience, level and key count, and handles item pickups by the
 * trigger object's name. Update reads test keys, the minimap toggle, firing and the axe key, then
 * calls Check_exp every frame to level up. OnTriggerEnter runs as a coroutine so a pickup message
 * can stay on screen for three seconds before OnGUI stops drawing it. The static UseAxe flag is
 * read by RayCastTree to allow tree chopping.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Personnage : MonoBehaviour
{
	public int vie_initiale;
	public int vie_maximale;
	
	public int exp_initiale;
	public int exp_maximale;
	
	public int lvl;
	
	public int keys;
	
	bool affiche;
	
	public Transform posGun;
	public Transform posHache;
	public GameObject gun;
	public GameObject Hache;
	public GameObject torche;
	public GameObject cameraobject;
	public GameObject GlobalHache;
	public GameObject CollidersAxe;
	
	
	public Transform posCanon;
	public Transform bullet;
	
	public bool MineArme;
	/// <summary>
	/// Static, so one value is shared by every instance and by RayCastTree, which allows chopping
	/// only while it is true.
	/// </summary>
	[System.NonSerialized]
	static public bool UseAxe = false;
	public bool useTorche;
	
	public Camera minimap;
	// Use this for initialization
	public virtual void  Start ()
	{
		affiche = false;
	}

	public bool minimapActive = true;
	public bool possessArme;
	public bool ArmeEnMain;
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// T removes 10 health only while health is above zero, so 5 drops to -5 once and then
		// stops; Y adds 20 experience for Check_exp to handle.
		if(Input.GetKeyUp("t") && vie_initiale > 0)
			vie_initiale -= 10;
		if(Input.GetKeyUp("y"))
			exp_initiale += 20;
			
		if(Input.GetKeyDown("m")){
			minimapActive = !minimapActive;
				}
				
		// The minimap camera's enabled state is rewritten every frame from the flag that M
		// toggles.
		if(minimapActive)
			minimap.camera.enabled=true;
		else
			minimap.camera.enabled=false;
			
		// Firing depends on MineArme alone; the gun pickup sets it while leaving ArmeEnMain false,
		// so holding the gun does not block other pickups.
		if(Input.GetMouseButtonDown(0) && MineArme){
				Instantiate(bullet, posCanon.transform.position, posCanon.transform.rotation);
			}
			
		if(Input.GetKeyDown("a") && ArmeEnMain && UseAxe)
		{
			Hache.transform.parent = GlobalHache.transform;
			CollidersAxe.SetActive(true);
			Hache.AddComponent(typeof(Rigidbody));
			UseAxe=true;
			ArmeEnMain=true;
		}

		Check_exp();
	}
	public virtual void  OnGUI ()
	{
		if(affiche == true)
			GUI.Box(new Rect(Screen.width/2-300,Screen.height-100,600,30),"T'as ramassé une clé, tu veux une médaille ? T'es fier de toi ?");
		if(possessArme)
			GUI.Box(new Rect(Screen.width/2-300,Screen.height-100,600,30),"T'as déjà une arme, tu tentes quoi là t'as cru t'avais 4 mains ?");
	}
	/// <summary>
	/// Levels up at most once per call and drops any surplus: with 120 experience against a cap of
	/// 100, experience becomes 0, the cap 200, maximum health rises by 20 and lvl by 1.
	/// </summary>
	public virtual void  Check_exp ()
	{
		if(exp_initiale>=exp_maximale)
		{
			exp_initiale=0;
			exp_maximale+=100;
			vie_maximale+=20;
			lvl+=1;
		}
	}
	public virtual IEnumerator OnTriggerEnter (Collider col)
	{
		if(col.gameObject.name=="Trigger1" && col.gameObject!=null)
		{
			cinematics.cinematic1=1;
			Destroy(col.gameObject);
		}
		if(col.gameObject.name=="key" && col.gameObject!=null)
		{
			// Destroys the key and its parent object, then shows the key message for three
			// seconds.
			keys+=1;
			Destroy(col.gameObject);
			Destroy(col.transform.parent.gameObject);
			affiche = true;
			yield return new WaitForSeconds(3);
			affiche = false;}
		
		//Si on est en colision avec l'arme
		if(col.gameObject.name=="Gun_Global" && !MineArme && !ArmeEnMain)
		{
			gun.transform.parent=cameraobject.transform;
			gun.transform.position = posGun.transform.position;
			gun.transform.rotation = posGun.transform.rotation;
			
			MineArme = true;
			ArmeEnMain=false;
			Destroy(col.gameObject);}
			
			//Si on est en collisons avec l'arme mais qu'on en a déjà 1
		else if(col.gameObject.name=="Gun_Global" && ArmeEnMain == true)
		{possessArme = true;
			yield return new WaitForSeconds(3);
			possessArme = false;}
		
		// Si en collisions avec la Hache
		if(col.gameObject.name=="HacheGlobale" && !UseAxe && !ArmeEnMain)
		{
			// The axe pickup requires no axe and no held item; it attaches the axe to the camera
			// and sets ArmeEnMain, which blocks later axe and torch pickups while it stays true.
			Hache.transform.parent=cameraobject.transform;
			Hache.transform.position = posHache.transform.position;
			
			UseAxe = true;
			ArmeEnMain=true;
			Destroy(col.gameObject);}
		//Si on est deja en possession d'une arme en main on enltève la possibilité d'avoir deux armes
		else if(col.gameObject.name=="HacheGlobale" && ArmeEnMain == true)
		{possessArme = true;
			yield return new WaitForSeconds(3);
			possessArme = false;}
		
		
		// Si en collisions avec la torche
		if(col.gameObject.name=="torcheGlobale" && !useTorche && !ArmeEnMain)
		{
			torche.transform.parent=cameraobject.transform;
			torche.transform.position = posHache.transform.position;
			
			useTorche = true;
			ArmeEnMain=true;
			Destroy(col.gameObject);}
		//Si on est deja en possession d'une arme en main on send to hell
		else if(col.gameObject.name=="torcheGlobale" && ArmeEnMain == true)
		{possessArme = true;
			yield return new WaitForSeconds(3);
			possessArme = false;}
	}

	public virtual void  AttackDammage ()
	{
		
		//Debut attaque Tronc
		float Distance = 0.0f;
		float MaxDistance = 1.5f;
		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.TransformDirection (Vector3.forward), out hit))
			Distance = hit.distance;
			 //fin attaque tronc
	}
	public virtual void  Main (){}
}
