/*
 * Lets the player drag a big bubble with the mouse until the last small bubble reaches the shadow
 * woman's x. While bubble_big_pressed is true, the bubble follows the cursor with its glow on.
 * Once missed is set, either by reaching the woman or by drag_clock_is_black, the big sprite goes
 * black and all four small bubbles get missed set, every frame.
 */
using UnityEngine;

public class bubble_big : MonoBehaviour {

	public GameObject bubble_outerglow;
	public GameObject shadow_woman;
	public GameObject bubble_big_sprite;
	public GameObject bubble_small_1;
	public GameObject bubble_small_2;
	public GameObject bubble_small_3;
	public GameObject last_bubble_small;
	public bool drag_clock_is_black;
	public bool bubble_big_pressed;
	public bool missed;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {

		// True while the last small bubble's x is still greater than the woman's.
		if (!(last_bubble_small.transform.position.x <= shadow_woman.transform.position.x))
		{
			float mousex = Input.mousePosition.x;
			float mousey = Input.mousePosition.y;
			float distance_to_screen =  Camera.main.transform.position.z - transform.position.z;
			if(bubble_big_pressed == true) 
			{
				
				// ScreenToWorldPoint treats z as distance from the camera, so the bubble sits
				// under the cursor on a plane 122.2494 units in front of it.
				transform.position = Camera.main.ScreenToWorldPoint(new Vector3(mousex , mousey, 122.2494f));
				bubble_outerglow.renderer.enabled=true; //if bubble is being dragged , make outerglow on.

			}
		}
		else
		{
			// missed is not cleared in this class, so the black tint and small-bubble flags are
			// reapplied on every later frame.
			missed=true;
			if (bubble_big_pressed)
			{
				bubble_outerglow.renderer.enabled=false;
				bubble_big_sprite.renderer.enabled=false;
			}
		}

		// A black drag clock forces a miss even while the bubbles are still in front of the woman.
		if ( drag_clock_is_black ==true)
		{
			missed=true;
		}
		if (missed)
		{
			bubble_big_sprite.renderer.material.SetColor("_Color", Color.black);
			bubble_small targetScript_bubble_small_1 =(bubble_small)bubble_small_1.GetComponent (typeof(bubble_small));
			targetScript_bubble_small_1.missed=true;

			bubble_small targetScript_bubble_small_2 =(bubble_small)bubble_small_2.GetComponent (typeof(bubble_small));
			targetScript_bubble_small_2.missed=true;

			bubble_small targetScript_bubble_small_3 =(bubble_small)bubble_small_3.GetComponent (typeof(bubble_small));
			targetScript_bubble_small_3.missed=true;

			bubble_small targetScript_bubble_small_last =(bubble_small)last_bubble_small.GetComponent (typeof(bubble_small));
			targetScript_bubble_small_last.missed=true;


		}
	}
}
