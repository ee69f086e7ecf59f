/*
 * Shows the static NumberOfNoteCollected on TextMesh t, rewritten every frame as count/1052, so 12
 * shows "12/1052"; RestartV2 sets the count back to zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TextMeshNoteCounter : MonoBehaviour
{
	[System.NonSerialized]
	public static int NumberOfNoteCollected;
	
	public TextMesh t;
	
	public TextMeshNoteCounter()
	{
	}
	
	static TextMeshNoteCounter()
	{
		NumberOfNoteCollected = 0;
	}
	
	public virtual void awake()
	{
	}
	
	public virtual void Start()
	{
		renderer.enabled = false;
	}
	
	public virtual void Update()
	{
		t.text = NumberOfNoteCollected.ToString() + "/1052";
	}
}
