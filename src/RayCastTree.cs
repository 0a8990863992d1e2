/*
 * Casts a 10-unit ray along the camera's forward each frame; if it hits a Tree-tagged object while
 * the player holds the axe, each left click lowers that tree's treeHealth by one.
 */
using System;
using UnityEngine;
[Serializable]
public class RayCastTree : MonoBehaviour
{
	private TreeController treeScript;
	public Transform cam;

	// Update is called once per frame
	public virtual void  Update ()
	{
		Ray ray = new Ray(cam.position, cam.forward);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 10))
		{
			if(hit.collider.gameObject.tag=="Tree" && Personnage.UseAxe==true)
			{
				treeScript = (TreeController) GameObject.Find(hit.collider.gameObject.name).GetComponent(typeof(TreeController));
				if(Input.GetMouseButtonDown(0))
					treeScript.treeHealth = treeScript.treeHealth - 1;
					
			}
		}
	}
	public virtual void  Main (){}
}
