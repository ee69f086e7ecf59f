/*
 * Start and Update are both empty, so this component does nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GuiNote : MonoBehaviour
{
	public GuiNote()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
