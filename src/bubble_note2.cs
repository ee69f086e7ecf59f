/*
 * Shows a note while the watched outer glow is on or when shoewNote is pulsed, and sends it to the
 * shadow woman's place when go_to_shadow_woman is set. It hides on arrival within 0.8 units and
 * adds one to note_counter once per trip. The first moving frame uses the public speed value;
 * later frames use 12 while left of her and 8 otherwise.
 */
using UnityEngine;

public class bubble_note2 : MonoBehaviour {
	
	public Transform shadow_woman_place;
	public int speed;
	public bool go_to_shadow_woman;
	public bool NotWasAddedToCounter;
	public GameObject bubble_outerglow;
	
	



	public bool shoewNote;
	public int NoteType;
	public bool RestartNoteForTutorialDrag;
	
	public void Start()
	{
		renderer.enabled=false;
	}
	public void Update () 
	{
		if (bubble_outerglow.renderer.enabled)
			renderer.enabled=true;

		
		if (shoewNote)
		{
			renderer.enabled=true;
			shoewNote=false;
		}
		if (go_to_shadow_woman)
		{
			transform.position =  Vector2.MoveTowards(transform.position , shadow_woman_place.position,speed * Time.deltaTime);
			float distance = Vector2.Distance(transform.position, shadow_woman_place.position);
			// Arrival means distance below 0.8; exactly 0.8 keeps moving.
			if (!(distance >= 0.8f))
			{
				renderer.enabled=false;
				if (!NotWasAddedToCounter)
				{
					note_counter.NumberOfNoteCollected +=1;
					NotWasAddedToCounter=true;
				}

				go_to_shadow_woman=false;

				
			}

			
			if (!(shadow_woman_place.transform.position.x <= transform.position.x))
				speed = 12;
			else
				speed = 8;
		}
		if (RestartNoteForTutorialDrag)
		{
			go_to_shadow_woman=false;
			NotWasAddedToCounter=false;
			RestartNoteForTutorialDrag=false;
			
		}
		
	}
}
