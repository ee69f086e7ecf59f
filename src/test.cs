/*
 * Moves the attached Rigidbody2D at a constant velocity, speed units per second, through
 * MovePosition.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour {
	public Vector2 speed;
	public test() {
		// This is the default before Inspector values load. At 60 fps, (3,0) moves the body 0.05
		// units per frame.
		speed = new Vector2(3, 0);
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
		rigidbody2D.MovePosition(rigidbody2D.position + speed*Time.deltaTime);
	}
	
	public virtual void Main () {
	}
}
