/*
 * The only member is an empty Main, so this component adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class stars : MonoBehaviour {
	public stars() {
	}
	public virtual void Main () {
	}
}
