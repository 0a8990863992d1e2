using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Porte : MonoBehaviour
{
	
	public bool can_turn;//boléen je peux tourner ou non
	
	// Use this for initialization
	public virtual void  Start ()
	{
		can_turn = false;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Starts a new coroutine every frame; while can_turn is true each adds one rotation step,
		// and the first to finish its 3-second wait clears the flag.
		StartCoroutine("porte");
	}
	
	public virtual IEnumerator porte ()
	{
		if (can_turn == true)
		{
				// -2*15 gives -30 degrees per second around Y, scaled by frame time.
				this.transform.Rotate(0,-2*Time.deltaTime*15,0);
			
			yield return new WaitForSeconds(3);
			can_turn = false;

		}
	}
	public virtual void  Main (){}
}
