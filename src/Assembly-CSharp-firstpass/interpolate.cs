/*
 * Update builds frame-local values each call, starting timeElapsed at zero, and stores nothing
 * between frames.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class interpolate : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float startCenter = 0;
		float MaxY = 3.0f;
		float speed = 2.0f;
		float timeElapsed = 0;
		timeElapsed += Time.deltaTime;
	}
}
