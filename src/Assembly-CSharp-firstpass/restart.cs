/*
 * Draws a restart button at a fixed screen rect. A click reloads the current scene and resets the
 * static EnterBusyStreet flag and the note count.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class restart : MonoBehaviour
{
	public GameObject shadowWoman;

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		smooth_moves_shadow_woman swScriptComponent = (smooth_moves_shadow_woman)shadowWoman.GetComponent(typeof(smooth_moves_shadow_woman));
		if (GUI.Button(new Rect(220, 40, 80, 90), "restart"))
		{
			Application.LoadLevel(Application.loadedLevel);
			// Static fields persist across a scene reload, unlike the rebuilt objects, so they are
			// reset here by hand.
			smooth_moves_shadow_woman.EnterBusyStreet = false;
			note_counter.NumberOfNoteCollected = 0;
		}
	}

	public virtual void Update()
	{
	}
}
