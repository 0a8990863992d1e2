/*
 * Casts a ray up to 30 units along the camera's forward axis each frame, shows the name of any hit
 * object tagged destructible, and on E destroys it and counts it by name.
 */
using UnityEngine;

public class inventory : MonoBehaviour {

	public int nbShroom = 0;
	public int nbWood = 0;
	public int nbRock = 0;
	public int nbCoco = 0;

	public GUISkin MenuSkin;

	public Transform cam;
	private string objectViewName = "";

	public void Start () {

	}

	public void Update () {
		Ray ray = new Ray(cam.position, cam.forward);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 30)){
			if(hit.collider.gameObject.tag == "destructible"){
				objectViewName = hit.collider.gameObject.name;
				if(Input.GetKeyDown(KeyCode.E)){
					Destroy(hit.collider.gameObject);
					// Only these four exact names add to a counter; other destructible objects are
					// still destroyed.
					switch(objectViewName){
						case "Wood":
						nbWood++;
						break;
						case "Shroom":
						nbShroom++;
						break;
						case "Rock":
						nbRock++;
						break;
						case "Coco":
						nbCoco++;
						break;
					}
				}
			}
			else {
				objectViewName = "";
			}
		}
		else {
			objectViewName = "";
		}
	}

	public void OnGUI () {
		GUI.skin = MenuSkin;
		if(objectViewName != ""){
			GUI.Label(new Rect(Screen.width/2-75, Screen.height/2-30, 150, 30), objectViewName);
		}
	}
}
