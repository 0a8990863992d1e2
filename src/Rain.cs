/*
 * Spawns a rain effect from camDrops at partTarget's pose when the object named heros enters this
 * trigger, and destroys that instance when it leaves.
 */
using System;
using UnityEngine;
[Serializable]
public class Rain : MonoBehaviour
{
	public GameObject camDrops;
	public GameObject partTarget;
	public GameObject drops;

	// Use this for initialization
	public virtual void  Start ()
	{
	}
	public virtual void  OnTriggerEnter (Collider Col)
	{
		if(Col.name == "heros")
			drops=(GameObject) Instantiate(camDrops, partTarget.transform.position, partTarget.transform.rotation);
	}
	public virtual void  OnTriggerExit (Collider Col)
	{
		if(Col.name == "heros")
			Destroy(drops);
	}
	public virtual void  Main (){}
}
