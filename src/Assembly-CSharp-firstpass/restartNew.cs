/*
 * Restarts the level when this object is clicked. It reloads the current scene and resets the
 * static EnterBusyStreet flag and note count, because reloading the scene does not reset static
 * fields.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class restartNew : MonoBehaviour
{
	public GameObject shadowWoman;

	private smooth_moves_shadow_woman targetScript_shadowWoman;

	public virtual void Awake()
	{
		targetScript_shadowWoman = (smooth_moves_shadow_woman)shadowWoman.GetComponent(typeof(smooth_moves_shadow_woman));
	}

	/// <summary>
	/// OnMouseDown fires only if this object has a collider.
	/// </summary>
	public virtual void OnMouseDown()
	{
		Debug.Log ("restartButton");
		Restart ();
	}

	public virtual void Restart()
	{
		Debug.Log ("restartButton");
		Application.LoadLevel(Application.loadedLevel);
		smooth_moves_shadow_woman.EnterBusyStreet = false;
		note_counter.NumberOfNoteCollected = 0;
	}

	public virtual void Update()
	{
	}
}
