using UnityEngine;

public class crafting : MonoBehaviour {

	public inventory Inventory;

	public bool WindowCraft;

	public GUISkin MenuSkin;

	public GameObject[] craft;

	public void Start () {
		Inventory = (inventory)GetComponent(typeof(inventory));
	}

	public void Update () {
		if(Input.GetKeyDown(KeyCode.I)){
			WindowCraft = !WindowCraft;
		}
	}

	public void OnGUI(){
		GUI.skin = MenuSkin;
		if(WindowCraft){	
		GUI.Box(new Rect(Screen.width/2-150,Screen.height/2-100,300,200),"Inventaire");
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-65, 200, 25), "Wood")&&Inventory.nbWood >= 1){
			Inventory.nbWood--;
			// Spawns 2 units along world z from this object; the craft array must be ordered Wood,
			// Rock, Shroom, Coco to match the buttons.
			Instantiate(craft[0], transform.position+new Vector3(0,0,2),Quaternion.identity);
		}
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 200, 25), "Rock")&&Inventory.nbRock >= 1){
			Inventory.nbRock--;
			Instantiate(craft[1], transform.position+new Vector3(0,0,2),Quaternion.identity);
		}
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-5, 200, 25), "Shroom")&&Inventory.nbShroom >= 1){
			Inventory.nbShroom--;
			Instantiate(craft[2], transform.position+new Vector3(0,0,2),Quaternion.identity);
		}
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+25, 200, 25), "Coco")&&Inventory.nbCoco >= 1){
			Inventory.nbCoco--;
			Instantiate(craft[3], transform.position+new Vector3(0,0,2),Quaternion.identity);
		}
		}
	}
}
