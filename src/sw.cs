/*
 * Moves this object along its local x axis at speed units per second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class sw : MonoBehaviour {
	public float speed;
	public sw() {
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
		transform.Translate(new Vector2 (1, 0) * speed * Time.deltaTime);
	}
	
	public virtual void Main () {
	}
}
