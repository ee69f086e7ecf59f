/*
 * Fires a pair of bullets from two barrels while z is held, limited by fireRate. In FixedUpdate it
 * drives the rigidbody with forward force and yaw torque from the arrow keys.
 */
using UnityEngine;

[System.Serializable]
public class playerControl : MonoBehaviour {

	public float force;
	public float rotateForce;
	public GameObject bullet;
	public GameObject barrel1;
	public GameObject barrel2;

	public float fireTime;
	public float fireRate;

	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetKey("z"))//z is the button to shoot
		{
			// With fireRate 0.5 and the last shot at 10.0, holding z at 10.3 gives 0.3, so the
			// next shot waits until 10.5.
			if(Time.time - fireTime < fireRate)
			{
				return;
			}
			Instantiate(bullet, barrel1.transform.position, barrel1.transform.rotation);
			Instantiate(bullet, barrel2.transform.position, barrel2.transform.rotation);

			fireTime = Time.time;
		}
		}

		public void FixedUpdate () {
		
		if(Input.GetKey("up"))
		{
			rigidbody.AddForce(transform.forward*force); //forward
		}
		else if (Input.GetKey("down"))
		{
			rigidbody.AddForce(transform.forward*-force); //backward
		}

		if(Input.GetKey("left"))
		{
			rigidbody.AddTorque(Vector3.up*-rotateForce); //rotates left
		}
		else if(Input.GetKey("right"))
		{
			rigidbody.AddTorque(Vector3.up*rotateForce); //rotates right
		}
	}
}
