/*
 * Each frame, enables this object's 2D collider only while ShadowWoman is at or above this
 * object's y, and disables it when she is below.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ParkTreesCollider : MonoBehaviour
{
	public GameObject ShadowWoman;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (ShadowWoman.transform.position.y >= transform.position.y) {
			this.collider2D.enabled = true;
		} else {
			this.collider2D.enabled = false;
		}
	}
}
