using System;
using UnityEngine;
[Serializable]
public class MeleeSystem : MonoBehaviour
{
	public int TheDammage = 1;
	public float Distance;
	public float MaxDistance = 1.5f;

	public virtual void  Update ()
	{
		if(Input.GetMouseButtonDown(0))
			AttackDammage();
	}
	public virtual void  AttackDammage ()
	{
		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.TransformDirection (Vector3.forward), out hit)){
			Distance = hit.distance;
			// Hits at or beyond MaxDistance (1.5 units) do nothing; nearer targets without an
			// ApplyDamage receiver are ignored.
			if(Distance >= MaxDistance)
				return;
			hit.transform.SendMessage("ApplyDamage",TheDammage,SendMessageOptions.DontRequireReceiver);}
	}
	public virtual void  Main (){}
}
