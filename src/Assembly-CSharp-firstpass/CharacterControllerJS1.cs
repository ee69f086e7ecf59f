/*
 * Moves a CharacterController from Horizontal and Vertical input in local space, turned to world
 * space and scaled by speed, and only while grounded. Jump sets the upward speed, and gravity
 * lowers it every frame.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class CharacterControllerJS1 : MonoBehaviour
{
	public float speed;

	public float jumpSpeed;

	public float gravity;

	public Vector3 moveDirection;

	public CharacterControllerJS1()
	{
		moveDirection = Vector3.zero;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		CharacterController characterController = (CharacterController)this.GetComponent(typeof(CharacterController));
		if (characterController.isGrounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if (Input.GetButton("Jump")) {
				moveDirection.y = jumpSpeed;
			}
		}
		// Because this line is outside the grounded check, y keeps falling in the air while x and
		// z keep their last grounded values; e.g. gravity 20 at 0.02 s per frame takes 0.4 off y
		// each frame.
		moveDirection.y -= gravity * Time.deltaTime;
		characterController.Move(moveDirection * Time.deltaTime);
	}
}
