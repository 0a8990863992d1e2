/*
 * Moves the character controller from the horizontal and vertical axes in its own frame, with a
 * jump on space and gravity while airborne.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class deplacement : MonoBehaviour {

	public CharacterController joueur;
	public int vitesse_move = 5;
	
	public int gravite = 40;
	private Vector3 directionMove = Vector3.zero;
	
	public int saut = 2;
	public AudioClip soundSaut;
	
	
	
	// Update is called once per frame
	void Update () {
		
		directionMove.z = Input.GetAxisRaw ("Vertical");
		directionMove.x = Input.GetAxisRaw ("Horizontal");
		
		directionMove = transform.TransformDirection(directionMove);
		
		if(Input.GetKeyDown("space") && joueur.isGrounded){
		directionMove.y = saut;
		}
		
		// Only x and z are overwritten each frame, so y keeps the jump speed and loses gravite per
		// second in the air, e.g. 40 / 60 ≈ 0.67 per frame at 60 fps.
		if(!joueur.isGrounded){
		directionMove.y -= gravite * Time.deltaTime;
		}
		
		// Holding left shift adds a second Move at 15 times the input on top of the normal step.
		if(Input.GetKey(KeyCode.LeftShift)){
		joueur.Move(directionMove * Time.deltaTime * 15);
		}
		
		joueur.Move(directionMove * Time.deltaTime * vitesse_move);
	}
	
	void Main () {
		joueur = (CharacterController)GetComponent(typeof(CharacterController));
	}
}
