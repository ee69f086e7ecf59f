using UnityEngine;

[System.Serializable]
public class shadowWoman : MonoBehaviour {

	public float speed;
	public float force;
	public float force2;
	public bool onGround;//for checking if on ground
	public bool beforGameStart = true; // the game starts when the button is pressed for the first time
	public GameObject original_sound;
	public GameObject wrong_sound;
	public GameObject opening_sound;
	public bool musicStarted;
	[System.NonSerialized]
	public static bool speciallArrowMove;
	public Vector2 speed2 = new Vector2(0,3); 
	public float arrowSpeed = 20;
	public GameObject arrowLine;
	public GameObject fullArrow;
	public bool hitArrow;
	public GameObject runscript;
	public GameObject camera1;
	public bool zoomedOut;
	public bool cameraZoomIn;
	public GameObject shadow_woman_smooth_moves;
	
	
	/// <summary>
	/// Any contact sets the flag and any contact ending clears it, even if another contact remains.
	/// </summary>
	public void OnCollisionEnter2D (Collision2D coll)// for checking if on ground
	{
		onGround = true; // if its colliding
	}
	
	public void OnCollisionExit2D (Collision2D coll)
	{
		onGround = false; //if its not colliding
	}
	
	public void Start () 
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{

		if(beforGameStart == true)//checking if player pressed any button
		{
			// On Android only a touch starts the game. The z key is checked only on other
			// platforms.
			if(Application.platform== RuntimePlatform.Android) //android testing
			{
				
				foreach(Touch t in Input.touches) //appyling throguth all touches
				{
					
					if(t.phase == TouchPhase.Began) //if the button was pressed
					{
						
						beforGameStart = false;
						opening_sound.audio.Stop();


					}
				}
			}
			else if(Input.GetKeyDown("z"))//pc testing
			{
				
				beforGameStart = false;
				opening_sound.audio.Stop();
			}
			
			
		}
		
		
		if (beforGameStart == false) //game starts running if the button was pressed
		{
			// Runs once. wrong_sound starts together with original_sound but muted; note only
			// changes their volumes afterwards.
			if(musicStarted== false) //starting main music
			{
				original_sound.audio.Play();
				musicStarted=true;
				
				wrong_sound.audio.Play();
				wrong_sound.audio.volume=0;
			}

			// Fixed run speed of 7 units per second, about 0.12 units per frame at 60 fps.
			transform.Translate(new Vector2(7,0)*Time.deltaTime); //moving forward
			
			// Run restarts whenever the jump clip is not playing, and is stopped again just below
			// while airborne.
			if(!shadow_woman_smooth_moves.animation["jump"].enabled) shadow_woman_smooth_moves.animation.Play("run");//for continiously playing animation, once a jump is over
			if(!onGround)
			{
				shadow_woman_smooth_moves.animation.Stop("run");//stopping when falling
			}
			
			if(Input.GetKeyDown("space"))
			{
				shadow_woman_smooth_moves.animation.CrossFade("jump"); //for jumping aniamtion
			}
			
			float dist = Vector2.Distance(transform.position, fullArrow.transform.position); //moving arrow just like in runscript
			// The arrow slides left once it is within 20 units and freezes after a hit.
			if (dist < 20 && !hitArrow)
			{
				
				fullArrow.transform.position = new Vector3(fullArrow.transform.position.x - arrowSpeed * Time.deltaTime, 
				                                           fullArrow.transform.position.y,
				                                           fullArrow.transform.position.z);
			}
			
			float dist2 = Vector2.Distance(fullArrow.transform.position, arrowLine.transform.position);

			
			
			// GetKeyDown is true for one frame only, so each press adds the force once.
			if (dist2 < 1 && Input.GetKeyDown("up"))
			{
				hitArrow=true;
				rigidbody2D.AddForce(transform.up * force2);
			}

			print(transform.position);
			
			if(transform.position.x > 41)
			{
				print(transform.position);
				// The flags make each camera clip play once, even though both checks run every
				// frame after x passes 115.
				if(zoomedOut==false)
				{
					camera1.animation.Play("camera"); //zooming out the camrea
					zoomedOut=true;
					print(transform.position.x);
					
					
				}
			}
			
			if(transform.position.x > 115)
			{
				if (cameraZoomIn ==false)
				{
					camera1.animation.Play("cameraZoomIn"); //getting the camera back
					cameraZoomIn=true;
				}
			}
			
			
		}
	}
}
