using System;
using UnityEngine;

[System.Serializable]
public class ExitButton : MonoBehaviour
{
	public ExitButton()
	{
	}

	public virtual void Start()
	{
	}

	public void  OnGUI()
	{
	if (GUI.Button(new Rect((float)((float)100), (float)((float)40), (float)((float)80), (float)((float)90)), "exit"))
		{
			Application.Quit();
		}
	}

	public virtual void Update()
	{
	}
}
