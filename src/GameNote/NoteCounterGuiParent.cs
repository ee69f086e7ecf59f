/*
 * Only holds a GuiNote GameObject reference; Start and Update are empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NoteCounterGuiParent : MonoBehaviour
{
	public GameObject GuiNote;
	
	public NoteCounterGuiParent()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
