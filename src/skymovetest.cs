/*
 * Start, Update and Main are all empty, so attaching this component changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class skymovetest : MonoBehaviour {
	public skymovetest() {
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
