/*
 * Plays the white_outline animation once, when this object comes within 14 units of head_postion.
 * A click while this object is still right of shadow_woman, after that animation has finished,
 * hides full_green. If shadow_woman gets past this object while full_green still shows, black is
 * shown instead. Both outcomes set stop_code, which disables this component and freezes the
 * result.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class green_button : MonoBehaviour
{
	public GameObject shadow_woman;

	public GameObject white_outline;

	public GameObject full_green;

	public GameObject black;

	public GameObject head_postion;

	public bool white_outline_animation_start;

	public bool white_outline_animation_end;

	public bool stop_code;

	public float force;

	public virtual void Start()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	public virtual void OnMouseDown()
	{
		if (this.transform.position.x <= shadow_woman.transform.position.x) { }
		else
		{
			print ("as");
			// The outline must have started and stopped playing, so a click during the animation
			// does nothing.
			if (white_outline_animation_start && !animation["white_outline"].enabled) {
				full_green.renderer.enabled = false;
				stop_code = true;
			}
		}
	}

	public virtual void Update()
	{
		// This hides black at the start of each frame; black is shown again below only while the
		// miss condition holds.
		black.renderer.enabled = false;
		float distance = Vector2.Distance(transform.position, head_postion.transform.position);
		if (white_outline_animation_end == false) {
			if (distance <= 14) {
				white_outline_animation_start = true;
			}
			if (white_outline_animation_start) {
				animation.Play ("white_outline");
				white_outline_animation_end = true;
			}
		}
		if (this.transform.position.x < shadow_woman.transform.position.x && full_green.renderer.enabled) {
			black.renderer.enabled = true;
			stop_code = true;
		}
		if (stop_code) {
			((MonoBehaviour)GetComponent (typeof(green_button))).enabled = false;
		}
	}
}
