/*
 * Draws an "exit" button on every OnGUI pass; a click calls Application.Quit.
 */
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

	public void OnGUI()
	{
	if (GUI.Button(new Rect(100, 40, 80, 90), "exit"))
		{
			Application.Quit();
		}
	}

	public virtual void Update()
	{
	}
}
