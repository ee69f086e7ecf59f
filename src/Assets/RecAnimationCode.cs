/*
 * Each frame it checks the space key, and a press restarts the RecAnimationCode clip on this
 * object's Animation.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RecAnimationCode : MonoBehaviour
{
	public RecAnimationCode()
	{
	}
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	if (Input.GetKeyDown("space"))
		{
			animation.Play("RecAnimationCode");
		}
	}
}
