/*
 * Pressing flips ButtonSprite 180 degrees about Z; releasing the mouse then calls
 * Application.Quit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ExitButtonV2 : MonoBehaviour
{
	public GameObject ButtonSprite;
	
	public ExitButtonV2()
	{
	}
	public virtual void OnMouseDown()
	{
		// Multiplies onto the current rotation, so two presses bring the sprite back to its
		// starting angle.
		Quaternion newQuaternion = ButtonSprite.transform.rotation * Quaternion.AngleAxis(180, Vector3.forward);
		ButtonSprite.transform.rotation = newQuaternion;
	}
	
	public virtual void OnMouseUp()
	{
		Exit();
	}
	
	public virtual void Exit()
	{
		Application.Quit();
	}
}
