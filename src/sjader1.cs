/*
 * Assigns the Emission shader, looked up by name, to this object's material on every frame.
 */
using UnityEngine;

[System.Serializable]
public class sjader1 : MonoBehaviour {
	public sjader1() {
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
		renderer.material.shader = Shader.Find("Emission");
	}
	
	public virtual void Main () {
	}
}
