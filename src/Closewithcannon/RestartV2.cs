/*
 * Restart button: a press flips ButtonSprite 180 degrees about Z, and the release reloads the
 * current scene and clears two static values.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RestartV2 : MonoBehaviour
{
	public GameObject shadowWoman;
	
	public GameObject ButtonSprite;
	
	private smooth_moves_shadow_woman targetScript_shadowWoman;
	
	public RestartV2()
	{
	}
	
	public virtual void Awake()
	{
		// Cached once in Awake, before any mouse callback can run.
		targetScript_shadowWoman = (smooth_moves_shadow_woman)shadowWoman.GetComponent(typeof(smooth_moves_shadow_woman));
	}
	
	public virtual void OnMouseDown()
	{
		Quaternion newQuaternion = ButtonSprite.transform.rotation * Quaternion.AngleAxis(180, Vector3.forward);
		ButtonSprite.transform.rotation = newQuaternion;
	}
	
	public virtual void OnMouseUp()
	{
		Restart();
	}
	
	public virtual void Restart()
	{
		// Static fields outlive a scene reload, so EnterBusyStreet and the note count are reset
		// here by hand.
		Application.LoadLevel(Application.loadedLevel);
		smooth_moves_shadow_woman.EnterBusyStreet = false;
		TextMeshNoteCounter.NumberOfNoteCollected = 0;
	}
	
	public virtual void Update()
	{
	}
}
