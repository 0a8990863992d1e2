/*
 * Pauses the game when Escape is pressed by freezing Time.timeScale and drawing a centred menu
 * whose buttons resume, load the scene named menu, or quit the application.
 */
using System;
using UnityEngine;
[Serializable]
public class Menu_pause : MonoBehaviour
{
	public bool pause;
	bool showGUI;

	// Use this for initialization
	public virtual void  Start ()
	{
		pause = false;
		Screen.showCursor = false;
		Screen.lockCursor = true;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(Input.GetKey(KeyCode.Escape))
			pause = true;
		// Time scale and menu visibility are reapplied from pause every frame, so the Reprendre
		// button only has to clear pause; the next Update restores a scale of 1 and hides the
		// menu.
		if(pause == true){
			Time.timeScale = 0;
			showGUI = true;}
		if(pause == false)
		{
			Time.timeScale = 1;
			showGUI = false;}
	}
	
	public virtual void  OnGUI ()
	{
		if(showGUI == true)
		{GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-135,200,270),"MENU");
			if(GUI.Button(new Rect(Screen.width/2-90,Screen.height/2-80,180,40),"Reprendre"))
					pause = false;
			if(GUI.Button(new Rect(Screen.width/2-90,Screen.height/2-20,180,40),"Menu Principal")) 
				Application.LoadLevel("menu");
			if(GUI.Button(new Rect(Screen.width/2-90,Screen.height/2+40,180,40),"Quitter")) 
				Application.Quit();}
	}
	public virtual void  Main (){}
}
