/*
 * Moves this object right at speed units per second, 100 by default, by setting its position
 * directly. Pressing space adds an upward force of force to its Rigidbody2D.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class f : MonoBehaviour
{
	public float speed;

	public float force;

	public GameObject note;

	public float force1;

	public GameObject note2;

	public f()
	{
		speed = 100;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.position = new Vector3((transform.position.x + (speed * Time.deltaTime)), transform.position.y, transform.position.z);
        if (Input.GetKeyDown("space")) {
			rigidbody2D.AddForce(new Vector2(0, 1) * force);
		}
		float distance = Vector2.Distance(transform.position, note.transform.position);
		// While the object is within 1 unit of note, a downward force of 0.08 times force is added
		// every frame, not only once.
		if (distance >= 1) {} else {
			rigidbody2D.AddForce(new Vector2(0, -0.08f) * force);
		}
	}
}
