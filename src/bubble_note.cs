/*
 * Moves a note toward the shadow woman's place once go_to_shadow_woman is set, hides it on arrival
 * within 0.8 units, and adds one to both static note counters per trip. It becomes visible while
 * the watched outer glow is on, unless it sits inside a drag bubble, or when shoewNote is pulsed.
 * Notes with ForTutorialBigBubbleNotesPut1 equal to 1 move at 25 and destroy themselves on arrival
 * once the tutorial manager reports the first drag bubble passed.
 */
using UnityEngine;

public class bubble_note : MonoBehaviour {
	
	public Transform shadow_woman_place;
	/// <summary>
	/// Private and starting at 0, so the note does not move on the first frame of its first trip;
	/// speed is assigned at the end of each moving frame.
	/// </summary>
	private int speed;
	public bool go_to_shadow_woman;
	public bool NotWasAddedToCounter;
	public GameObject bubble_outerglow;



	public bool shoewNote;
	public int NoteType;
	public bool RestartNoteForTutorialDrag;
	public bool NotesAreShowing;
	public bool ThisNoteIsInsideBubbleBigDrag;

	public int ForTutorialBigBubbleNotesPut1;
	public GameObject tutorialManagerobeject;
	tutorialManager targetScript_tutorialManager;

	public void Awake()
	{
		// Only tutorial notes fetch the manager; the destroy check tests the setting first with
		// &&, so other notes never read it.
		if (ForTutorialBigBubbleNotesPut1==1)
		{
			 targetScript_tutorialManager= (tutorialManager)tutorialManagerobeject.GetComponent(typeof (tutorialManager));
		}
		
	}
	public void Start () 
	{
		renderer.enabled=false;
	}
	
	public void Update () 
	{
		if (bubble_outerglow.renderer.enabled && !ThisNoteIsInsideBubbleBigDrag)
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

			if (!(distance >= 0.8f))
			{
				renderer.enabled=false;
				// Counts each trip once, even if go_to_shadow_woman is set again before a restart.
				if (!NotWasAddedToCounter)
				{
					note_counter.NumberOfNoteCollected +=1;
					TextMeshNoteCounter.NumberOfNoteCollected +=1;
					NotWasAddedToCounter=true;
				}


				go_to_shadow_woman=false;
				if (ForTutorialBigBubbleNotesPut1==1 && targetScript_tutorialManager.PlayerPassedFirstDragBubble)
					Destroy(gameObject);
				
			}


			if (ForTutorialBigBubbleNotesPut1==0)
			{
				// Example: woman at x 0 and note at x -3 gives 15; note at x 2 gives 8.
				if (!(shadow_woman_place.transform.position.x <= transform.position.x))
					speed = 15;
				else
						speed = 8;
			}
			else speed=25;

		}
		// Runs after movement, so a restart pulsed alongside a trip leaves the note stopped and
		// countable again.
		if (RestartNoteForTutorialDrag)
		{
			go_to_shadow_woman=false;
			NotWasAddedToCounter=false;
			RestartNoteForTutorialDrag=false;

		}

	}
}
