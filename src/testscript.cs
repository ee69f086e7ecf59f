/*
 * Orbits this object around target about the world z axis at OrbitSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class testscript : MonoBehaviour {
	public Transform target;
	public int OrbitSpeed;
	public testscript() {
		// At 200 degrees per second, one full orbit takes 1.8 seconds. target must be assigned, or
		// Update fails.
		OrbitSpeed = 200;
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
		transform.RotateAround(target.transform.position, new Vector3(0, 0, 1), OrbitSpeed*Time.deltaTime);
	}
	
	public virtual void Main () {
	}
}
