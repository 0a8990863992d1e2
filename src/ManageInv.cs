/*
 * Lets the player craft a plank once logCollected is set: a prompt box appears, and pressing P
 * spawns the plank prefab at the player's position, then clears both flags so each collected log
 * yields one plank.
 */
using System;
using UnityEngine;
[Serializable]
public class ManageInv : MonoBehaviour
{
	public bool logCollected = false;
	bool showGui = false;
	public Transform plank;
	public Transform player;

	public virtual void  Update ()
	{
		if(logCollected == true)
			showGui = true;

		if(logCollected == true && Input.GetKey("p")){
			MakePlank();
		}
	}
	public virtual void  OnGUI ()
	{
		if(showGui == true)
			GUI.Box(new Rect(200,200,200,25),"Press P to craft your plank");
	}
	public virtual void  MakePlank (){
		Instantiate(plank,player.position,Quaternion.identity);
		logCollected = false;
		showGui = false;
	}
	public virtual void  Main (){}
}
