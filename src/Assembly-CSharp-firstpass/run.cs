/*
 * At Start, gives shadow_woman's Rigidbody2D one push to the right with strength speed; Update is
 * empty.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class run : MonoBehaviour
{
	public GameObject shadow_woman;

	public float speed;

	public virtual void Start()
	{
		shadow_woman.rigidbody2D.AddForce(Vector2.right * speed);
	}

	public virtual void Update()
	{
	}
}
