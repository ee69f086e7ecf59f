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
		float zAxisRotation = ButtonSprite.transform.rotation.z + 180;
		Quaternion newQuaternion = ButtonSprite.transform.rotation;
		newQuaternion.z = zAxisRotation;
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
