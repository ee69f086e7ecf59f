using UnityEngine;

/// <summary>
/// Small bubble collected by any 2D collision. The collision sends its note to the woman.
/// </summary>
public class bubble_small : MonoBehaviour {

	public GameObject bubble_note_object;
	public GameObject bubble_small_outerglow;
	public GameObject bubble_big_outerglow;
	public bool bubble_small_collected;
	public bool missed;
	public GameObject shadow_woman;
	// Use this for initialization
	public void Start () {
	
	}
	/// <summary>
	/// Any collider counts. Disabling the collider keeps it from firing twice.
	/// </summary>
	public void OnCollisionEnter2D (Collision2D other)
	{
		renderer.enabled=false;  //delete the note
		collider2D.enabled=false; //delete the collider for the same note
		bubble_small_collected=true;
		bubble_note passToScript = (bubble_note)bubble_note_object.GetComponent (typeof(bubble_note)); // reference to bubble note script
		passToScript.go_to_shadow_woman=true;
	}


	// Update is called once per frame
	public void Update () {
		// The else pairs with the inner if. The small glow turns off only when the big glow is on
		// and this bubble is collected. With the big glow off, nothing changes here.
		if (bubble_big_outerglow.renderer.enabled)
		
			if (!bubble_small_collected) //if outerglow is rendered , and bubbleSmall is not collected
				
				bubble_small_outerglow.renderer.enabled=true; //then render bubbleSmall oiuterglow

		else bubble_small_outerglow.renderer.enabled=false;

		// Left of the woman's x counts as missed, and missed is never cleared in this class.
		if (!(transform.position.x >= shadow_woman.transform.position.x)) missed=true;

		if (missed)
		{
			renderer.material.SetColor("_Color", Color.black);
			bubble_small_outerglow.renderer.enabled=false;
		}

	}
}
