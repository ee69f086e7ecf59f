/*
 * Moves a CharacterController each frame from axis input. New input is read only while grounded;
 * in the air the last direction is kept while gravity keeps pulling y down.
 */
using UnityEngine;

[System.Serializable]
public class h : MonoBehaviour {

	public float speed;
	public float jumpSpeed;
	public float gravity;

	public Vector2 moveDirection = Vector2.zero;
	public void Start () 
	{

	}
	
	// Update is called once per frame
	public void Update () {

		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));

		if(controller.isGrounded)
		{
			moveDirection = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
			moveDirection *= speed;

			if(Input.GetButton ("Jump"))
			{
				moveDirection.y = jumpSpeed;
			}
			
		}
		
		// This runs every frame, so while airborne y drops by gravity per second.
		moveDirection.y -= gravity *Time.deltaTime;
		controller.Move(moveDirection *Time.deltaTime);
	} 
}
