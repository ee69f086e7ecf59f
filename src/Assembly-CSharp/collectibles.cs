/*
 * While the mouse is over this object, hides its renderer if the object is within 3 units of
 * head_postion. The object and its collider stay where they are.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class collectibles : MonoBehaviour
{
	public GameObject head_postion;

	public virtual void Start()
	{
	}

	public virtual void OnMouseOver()
	{
		float distance = Vector2.Distance(transform.position, head_postion.transform.position);
		if (distance > 3) { } else {
			this.renderer.enabled = false;
		}
	}

	public virtual void Update()
	{
	}
}
