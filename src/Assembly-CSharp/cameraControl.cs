/*
 * Copies player's position onto this object in LateUpdate, which runs after the Update calls that
 * move the player this frame.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class cameraControl : MonoBehaviour
{
	public GameObject player;

	public virtual void Start()
	{
	}

	public virtual void LateUpdate()
	{
		transform.position = player.transform.position;
	}
}
