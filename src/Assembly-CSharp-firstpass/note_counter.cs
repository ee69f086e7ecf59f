/*
 * Shows the shared static NumberOfNoteCollected on this object's GUIText each frame as the count
 * followed by /1036. Both restart and restartNew reset this count to zero.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class note_counter : MonoBehaviour
{
	[NonSerialized]
	public static int NumberOfNoteCollected;

	public bool CollectedNote;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		guiText.text = NumberOfNoteCollected.ToString() + "/1036";
	}
}
