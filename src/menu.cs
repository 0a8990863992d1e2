/*
 * Makes a text item a clickable menu entry: red while hovered, and a click quits, does nothing, or
 * loads niveau1, by the first set flag in that order.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public bool isQuit = false;
	public bool isOptions = false;
	public bool isJouer = false;

	public void Start () {

	}

	public void Update () {

	}

	public void OnMouseEnter(){
		guiText.color = Color.red;
	}

	public void OnMouseExit(){
		guiText.color = Color.white;
	}

	public void OnMouseDown(){
		if(isQuit == true){
		Application.Quit();
		}else if(isOptions == true){
		return;	
		}else if(isJouer == true){
		Application.LoadLevel("niveau1");	
		}
	}
}
