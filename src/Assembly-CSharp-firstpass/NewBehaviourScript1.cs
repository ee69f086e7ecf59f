/*
 * Declares a MonoBehaviour with empty Start and Update, so attaching it does nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class NewBehaviourScript1 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
