/*
 * Assigns the Specular shader, looked up by name, to this object's material on every frame.
 */
using UnityEngine;

[System.Serializable]
public class sjader : MonoBehaviour {
	public sjader() {
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
		renderer.material.shader = Shader.Find("Specular");
	}
	
	public virtual void Main () {
	}
}
