/*
 * Drives a scripted 2D character run from an input-gated start through a fixed chain of level
 * sections, all from Update. Each frame it compares the character's position, or
 * ShadowWomanMiddlePoint's, with scene marker objects. When a marker is passed, it fires
 * animations, sounds, forces and renderer toggles, most of them once behind their own bool flag.
 * The sky section is a waypoint sequence held in PassedSkyPointCounter, which advances as marker x
 * positions are crossed. The collision callbacks keep onGround current, and Update reads it to
 * choose between the run, jump and glide clips.
 */
using UnityEngine;

[System.Serializable]
public class smooth_moves_shadow_woman : MonoBehaviour {
	
	public float speed;
	public float force;
	public float force2;
	/// <summary>
	/// Set by any 2D collision entry and cleared by any exit, whichever collider is involved.
	/// </summary>
	public bool onGround;
	
	/// <summary>
	/// Static, so every instance shares it and it can be read without a reference; true from
	/// crossing BusyStreetStartPoint until the first forest jump.
	/// </summary>
	public static bool EnterBusyStreet;
	/// <summary>
	/// Blocks the per-frame rightward translation; set at SkyPoint10 and at GameEndPoint, cleared
	/// when the space tiles reach their finish place.
	/// </summary>
	public bool DontGoRight;
	
	/// <summary>
	/// While true, a touch or the z key only sets TutorialStart; the main sequence in Update runs
	/// only once this is false.
	/// </summary>
	public bool beforGameStart=true;

	public GameObject backgroundBlue;
	/// <summary>
	/// Suppresses the run crossfade during rightward movement; set while the forest animation
	/// change is active, cleared when cloud running starts.
	/// </summary>
	public bool DontActivateRunAnimation;
	
	public GameObject original_sound;
	public GameObject opening_sound;
	
	public GameObject SkyMusic;
	public GameObject ParkWithFadeToSkyNoSky;
	
	public bool backgroundBlueBecomeBigAnimationPlayed;
	public GameObject BusyStreetStartPoint;
	public GameObject busyCityJuampPoint;
	public bool jumpedInBusyStreet;
	
	public int FistBusyStreerJumpForce=500;
	
	public GameObject biginingBusystreetParkSky;
	
	public GameObject ParkStartPoint;
	public GameObject ForestJumpPoint;
	public GameObject ForestJumpPoint2;
	public GameObject ForestJumpPoint3;
	public GameObject ForestJumpPoint4;
	public GameObject ForestJumpPoint5;
	
	public bool jumpedInPark;
	
	/// <summary>
	/// Applied with AddForce along transform.up on the first frame x passes ForestJumpPoint.
	/// </summary>
	public float FirstParkJumpForce=600;
	/// <summary>
	/// Shared by the second, third and fourth forest jumps.
	/// </summary>
	public float SecenedParkJumpForce=500;
	public float lastParkJumpForce=800;
	
	public bool musicStarted;
	
	public bool jumpedInPark2;
	
	public bool jumpedInPark3;
	public bool jumpedInPark4;
	public bool jumpedInPark5;
	
	public bool GoUpBeforeSky;
	
	public Vector2 speed2= new Vector2(0,3);
	public GameObject camera1;
	
	public bool zoomedOut;
	public bool cameraZoomIn;
	
	public bool playJumpAnimation;
	public bool playRunAnimation;

	public GameObject SkyStartPoint;
	public GameObject SkyPoint2;
	public GameObject SkyPoint3;
	public GameObject SkyPoint4;
	
	public bool GoUpInSky1;
	
	public GameObject SkyPoint5;
	public bool passedSkyPoint4;
	public bool passedSkyPoint5;
	
	public bool GoUpInSky2;
	
	public GameObject SkyPoint6;
	
	public bool GoUpInSky3;
	public bool passedSkyPoint6;
	
	public GameObject SkyPoint7;
	public bool passedSkyPoint7;
	
	public bool GoUpInSky4;
	
	public GameObject SkyPoint8;
	public bool passedSkyPoint8;
	
	public bool GoUpInSky5;
	
	public GameObject SkyPoint9;
	public GameObject SkyPoint10;
	
	public GameObject SkyPoint11;
	public GameObject SkyPoint12;
	
	public GameObject SkyPoint5_2;
	
	public GameObject SkyPoint1;
	
	public bool StopGoingToShadowWomanSkyStartYPosition;
	
	public GameObject endDemoPoint;
	
	public GameObject positionInCloudsBeforeCityView;
	public bool isInpositionInCloudsBeforeCityView;
	
	public GameObject SkyCityViewImage;
	public bool EnterSkyCityView;
	public GameObject CloudsBeforeCityView;
	public GameObject LastBubbleInSkyCityView;
	public bool AllSkyCityViewEndAnimationPlayed;
	
	public GameObject AllSkayCityViewStars;
	public GameObject CityViewStar1;
	public GameObject CityViewStar2;
	public GameObject CityViewStar3;
	public GameObject CityViewStar4;
	public GameObject CityViewStar5;
	public GameObject CityViewStar6;
	public GameObject CityViewStar7;
	public GameObject CityViewStar8;
	
	public GameObject ColorfullSpaceSky;
	public GameObject ColorfullSpaceSky2;
	
	public bool EnterSpaceSky;
	
	public GameObject AllColorfullSkySpaceTiles;
	
	public GameObject AllColorfullSkySpaceTilesButtonPoint;
	public GameObject AllColorfullSkySpaceTilesButtonFinishPlace;
	
	public bool RunOnCloudsStarted;
	public GameObject bubbleBigPressBlackFirstOnCloudRunning;
	
	public bool EnteredFinalPart;
	
	public GameObject FinalPartStartPoint;
	
	public GameObject FinalPartMusic;
	public bool FinalPartMusicStarted;
	public GameObject AllColorfullSkySpaceTilesInUse;
	public bool SkySpaceTilesFadeAnimationPlayed;
	public GameObject BuildingThatFadesWhenSkySpaceComeBack;
	
	public GameObject FinalPartJump;
	public bool FinalPartJumpWasJumped;
	
	public bool ThingsThatInToHappeneInFinalPartEnterHappened;
	
	public GameObject FinalPartDragGroupInSpaceShouldStartMovingPlace;
	public GameObject FinalPartDragGroupInSpaceSky1;
	
	public GameObject FinalPartSpaceSkyEnterPoint;
	public bool ISInFinalPartSpaceSky;
	
	public GameObject AfterSpaceSkyComeBackAndBeforeSunComesStartPoint;
	
	public bool SpaceColorfullTilesAlphaToZeroAnimationPlayedAgain;
	
	public GameObject FinalPartSpaceSkyExitPoint;
	
	public bool SpaceColorfullTilesAlphaToZeroAnimationPlayedAgain2;
	
	public bool BeisKinematic;
	
	public GameObject BackGroundSun;
	public bool BackGroundSunEnter1Happened;
	
	public bool BackGroundSunEnter2Happened;
	public bool BackGroundSunEnter3Happened;
	
	public bool BackGroundSunEnter4Happened;
	
	
	public GameObject EnterSunPoint1;
	public GameObject EnterSunPoint2;
	
	public GameObject EnterSunPoint3;
	public GameObject EnterSunPoint4;
	
	public GameObject GameEndPoint;
	
	public bool ThankYouAnimstionPlayed;
	
	public bool EndPosePlayedOnce;
	public bool EndPosePlayed2ndTime;
	
	public bool timecount;
	public float yround=0;
	/// <summary>
	/// Sky waypoint stage: 1 once the vertical alignment to SkyStartPoint ends, then raised by one
	/// as each SkyPoint x is crossed, up to 10; 12 is set when the space tiles land.
	/// </summary>
	public int PassedSkyPointCounter=0;
	public int PointInBetweenCounter=0;
	public bool EnteredSky;
	public GameObject ShadowWomanMiddlePoint;
	public float roundNum=0;
	/// <summary>
	/// Counts frames, not seconds: adds 0.01 per frame while climbing below SkyPoint6 and 0.05 per
	/// frame above SkyPoint8, and is reset to 0 at stage changes.
	/// </summary>
	public float timeCounter=0;
	
	public float countForSkyRound=0;
	public bool countupForSkyRound=true;
	
	public float testcount;
	
	public float gravity=9.81f;
	
	public float startYspeed= 10;
	
	public float xSpeed= 10;
	public float ySpeed;
	public float timeset;
	public bool IsfolowingPath;
	
	
	public bool ignoreNotOnGroundStopRunAnimation;
	
	/// <summary>
	/// Counts frames while ActivateJumpInForestAnimationChange is set and stops at 2.
	/// </summary>
	public int forestJumpToSkyAnimationTimeCounter=0;
	
	public bool ActivateJumpInForestAnimationChange;
	public bool ActivateJumpInForestAnimationChange2;
	public bool changeFlyY;
	
	public bool TutorialStart;
	
	public GameObject newTypeSoptLight;
	public bool newTypeSoptLightAnimationAlphaChageSkyCityViewWasPlayed;
	
	public bool fLYiNsKYanimtionAtarted;
	
	public bool glideOnSpaceEnd=false;
	public bool glideOnSpaceEndPlayed=false;
	
	public bool PlayThankYouAnimationOnPress=false;
	public bool PlayEndAnimationAfterPress=false;
	
	public bool missed=false;
	
	public bool BubbleDragTutorialWasPressedAndFailed=false;
	
	public bool TutorialEnd=false;
	
	
	
	public bubbleBigPressBlack targetScript_BubbleBigPress;
	
	bool ZoomedOut2=false;
		
	public GameObject BeforeBustStreetCameraStartAnimationPlace;
	public GameObject DressFix;
	bool GlideInEnterSkyPlayed;
	
	bool PlayToSkyAnimation;
	public bool FinalCarsGroupGo;
	
	
	void Awake()
		{
		    // Caches the bubble script so the space-sky landing can set
		    // FirstBubbleOnCloudRunningIsHere directly; bubbleBigPressBlackFirstOnCloudRunning
		    // must be assigned before Awake runs.
		    targetScript_BubbleBigPress = (bubbleBigPressBlack) bubbleBigPressBlackFirstOnCloudRunning.GetComponent(typeof(bubbleBigPressBlack));
		}
	

	
	/// <summary>
	/// Any contact counts as ground, including walls or other bodies.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		onGround=true;
	}
	
	void OnCollisionExit2D(Collision2D coll){
		onGround=false;
	}
	
	// Use this for initialization
	void Start () {
		
		// The spotlight collider stays off until the city view fade and is switched off again at
		// the space-tile landing.
		newTypeSoptLight.collider2D.enabled=false;
		
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		// Movement is scaled by Time.deltaTime, but the frame counters are not, so their timing
		// depends on this rate.
		Application.targetFrameRate=35;
		
		
		ySpeed= startYspeed;
		
		renderer.sortingOrder=7;

		// Idle clip that plays until the rightward run starts crossfading to run.
		animation.Play("shadow woman waiting");
		
		
		// The space sky stays hidden until EnterSpaceSky, and the sun until the character passes
		// AfterSpaceSkyComeBackAndBeforeSunComesStartPoint.
		ColorfullSpaceSky.renderer.enabled=false;
		ColorfullSpaceSky2.renderer.enabled=false;
		
		BackGroundSun.renderer.enabled=false;

	}
	
	
	
	// Update is called once per frame
	void  Update (){
		// Start gate: on Android any touch that began this frame counts, elsewhere the z key does;
		// either one only sets TutorialStart.
		if (beforGameStart){
			
			if (Application.platform == RuntimePlatform.Android) {
				
			    	foreach(Touch t in Input.touches){
						
						if (t.phase==TouchPhase.Began){
							
							TutorialStart=true;
							
						}
					
					}
			    
			} else{
				
				
				if(Input.GetKeyDown("z")){
					TutorialStart=true;
					
				}
				
			}
			
		}
		
		
		if (TutorialStart==true)
		{
			// Reapplied every frame while TutorialStart stays true, so a volume change made
			// elsewhere is overwritten.
			opening_sound.audio.volume=0.07f;
			
		}
		
		
		// One-shot reset after a failed bubble drag: it stops the main music and the intro
		// background clip and clears musicStarted, so the block below restarts both on the next
		// frame in which beforGameStart is false.
		if (BubbleDragTutorialWasPressedAndFailed==true)
		{
			
			original_sound.audio.Stop();
			
			backgroundBlue.animation.Stop("backgroundBlueOp");
			
			musicStarted=false;
			
			
			
			backgroundBlue.animation.Play("backGrounBlueChangeAlphaBackOnDragFail");
			
			BubbleDragTutorialWasPressedAndFailed=false;
			
		}
		
		
		
		if (beforGameStart==false){
			
			// Runs on the first frame after the start gate opens and again after each drag-fail
			// reset.
			if (musicStarted==false){
				

				opening_sound.audio.Stop();
				
				
				original_sound.audio.Play();
				
				backgroundBlue.animation.Play("backgroundBlueOp");
				
				musicStarted=true;
				
			}
			
			// Rightward run at 7 units per second, which starts only once the backgroundBlueOp
			// clip has stopped and TutorialEnd is set; this run also carries the character past
			// every sky waypoint below.
			if(DontGoRight==false&&backgroundBlue.animation["backgroundBlueOp"].enabled==false&&TutorialEnd==true){
				transform.Translate(new Vector2 (7,0) * Time.deltaTime);
				
				
				// In the sky, position changes drive the motion, but this keeps the run clip from
				// being crossfaded back in.
				if (DontActivateRunAnimation==false&&EnteredSky==false){
					animation.CrossFade("run");
				}
				
			}
			
			if (onGround==true){
				playRunAnimation=true;
			}
			// While set, jump2 is crossfaded every frame and overrides the run animation.
			if (playJumpAnimation==true)
			{
				playRunAnimation=false;
				animation.CrossFade("jump2");
			}
			
			// On every airborne frame the run clip is stopped unless
			// ignoreNotOnGroundStopRunAnimation is set.
			if (onGround==false&&ignoreNotOnGroundStopRunAnimation==false){
				animation.Stop("run");
			}
			
			
			
			// Busy street entry, done once through zoomedOut: camera zoom-out, background growth,
			// spotlight change and the static street flag.
			if (transform.position.x>BusyStreetStartPoint.transform.position.x&&zoomedOut==false)
			{
				
				camera1.animation.Play("camera");
				zoomedOut=true;
				
				backgroundBlue.animation.Play("backgroundBluebecomeBig");
				
				EnterBusyStreet=true;
				
				newTypeSoptLight.animation.Play("spotlightAlphaChanageInSkyCityView");
			}
			
			
			
			// Once x passes ParkStartPoint this whole block runs every frame for the rest of the
			// run; each jump below fires on the first frame x passes its own marker and is then
			// locked by its flag.
			if (transform.position.x>ParkStartPoint.transform.position.x)
			{
				
					if (cameraZoomIn==false)
				{
					camera1.animation.Play("cameraZoomIn");
					backgroundBlue.animation.Play("backgroundBlueReturnToNormalSize");
					
					newTypeSoptLight.animation.Play("SpotLightChangeBack");
					
					cameraZoomIn=true;
				}
				
				
				if (jumpedInPark==false)
				{
					if (transform.position.x>ForestJumpPoint.transform.position.x)
						{
							
							
							EnterBusyStreet=false;
							
							rigidbody2D.AddForce(transform.up*FirstParkJumpForce);
							
							animation.CrossFade("run");
							// Moves the run clip's playback position to 600 seconds; where that
							// lands depends on the clip's length and wrap mode.
							animation["run"].time=600f;
							
							
							jumpedInPark=true;
						}
						
					
				}
						
				if (jumpedInPark2==false)
				{
					if (transform.position.x>ForestJumpPoint2.transform.position.x)
						{
							
							rigidbody2D.AddForce(transform.up*SecenedParkJumpForce);
							
							
							jumpedInPark2=true;
						}
					
				}
				
				if (jumpedInPark3==false)
				{
					if (transform.position.x>ForestJumpPoint3.transform.position.x)
						{
							
							rigidbody2D.AddForce(transform.up*SecenedParkJumpForce);
							
							jumpedInPark3=true;
							
							animation.CrossFade("run");
							animation["run"].time=500f;
							
							
						}
						
				}
				
				// While set, this blocks the run crossfade. Trace from a count of 0: frame one
				// clears ActivateJumpInForestAnimationChange2 and counts to 1, frame two counts to
				// 2 and stops run, and every later frame stops run again.
				if (ActivateJumpInForestAnimationChange==true)
				{
					
					
					DontActivateRunAnimation=true;
					
					if (ActivateJumpInForestAnimationChange2==true)
				{
					animation.CrossFade("run");
						
					}
					
					if (forestJumpToSkyAnimationTimeCounter<2){
					
						
						
						ActivateJumpInForestAnimationChange2=false;
						
						forestJumpToSkyAnimationTimeCounter=forestJumpToSkyAnimationTimeCounter+1;
						Debug.Log(forestJumpToSkyAnimationTimeCounter);
						
					}
					
					if (forestJumpToSkyAnimationTimeCounter==2){
						
							animation.Stop("run");
						
					}
					
					
				}
				
				if (jumpedInPark4==false)
				{
					if (transform.position.x>ForestJumpPoint4.transform.position.x)
						{
						
							rigidbody2D.AddForce(transform.up*SecenedParkJumpForce);
							
							jumpedInPark4=true;
							
							animation.CrossFade("run");
							animation["run"].time=800f;
						}
						
					
				}
				
				if (jumpedInPark5==false)
				{
					if (transform.position.x>ForestJumpPoint5.transform.position.x)
						{
							
							rigidbody2D.AddForce(transform.up*lastParkJumpForce);
							
							
							animation.CrossFade("run");
							animation["run"].time=750f;
							
							jumpedInPark5=true;
						}
						
					
				}
			
			}
			
			
			
				// While set, it plays New Clip 3 at 20 times normal speed every frame.
				if (PlayToSkyAnimation==true)
				{
					
					animation.Play("New Clip 3");
					
					animation["New Clip 3"].speed=20;
					
				}
			
			
			
			//SkyStartPoint
			
			if (EnteredSky==false)
			{
				// Uses the middle point, not the root position. The RunOnCloudsStarted check keeps
				// the later clearing of EnteredSky from triggering this again. Marking every park
				// jump as done stops any of them from firing in the sky.
				if (ShadowWomanMiddlePoint.transform.position.x>SkyStartPoint.transform.position.x&&RunOnCloudsStarted==false){
						
						
						PlayToSkyAnimation=false;
					
						jumpedInPark5=true;
							jumpedInPark4=true;
							
							jumpedInPark3=true;
							jumpedInPark2=true;
							
							jumpedInPark=true;
					
						// Kinematic, the body ignores gravity and forces, so the sky path below is
						// driven only by Translate.
						rigidbody2D.isKinematic=true;
						
						animation["New Clip 5"].speed=22;
						
						
						animation.Play("New Clip 5");
						
						// The dress renderer is hidden for the sky section and shown again when
						// the space sky begins.
						DressFix.renderer.enabled=false;
						
						SkyMusic.audio.Play();
						
						ParkWithFadeToSkyNoSky.audio.Stop();
					
						EnteredSky=true;
					
					
				}
			}
				
				
				// Vertical alignment to SkyStartPoint at 1 unit per second, downward or upward.
				// Each branch checks again after moving and, on crossing, ends the alignment and
				// starts stage 1. If the two y values are exactly equal, neither branch runs and
				// the flag stays clear.
				if(EnteredSky==true&&StopGoingToShadowWomanSkyStartYPosition==false)
				{
					
					Debug.Log("!StopGoingToShadowWomanSkyStartYPosition");
					
					
					if (ShadowWomanMiddlePoint.transform.position.y>SkyStartPoint.transform.position.y)
						{
							
							transform.Translate(new Vector2 (0,-1) * Time.deltaTime);
							
							Debug.Log("ShadowWomanMiddlePoint.transform.position.y>SkyStartPoint.transform.position.y");
						
						
							if (ShadowWomanMiddlePoint.transform.position.y<=SkyStartPoint.transform.position.y)
							{
								
								Debug.Log("hadowWomanMiddlePoint.transform.position.y<=SkyStartPoint.transform.position.y");
								
								
								StopGoingToShadowWomanSkyStartYPosition=true;
								PassedSkyPointCounter=1;
							}
						}
					
					
					
					
				
					if (ShadowWomanMiddlePoint.transform.position.y<SkyStartPoint.transform.position.y)
						{
							
							transform.Translate(new Vector2 (0,1) * Time.deltaTime);
						
						
							if (ShadowWomanMiddlePoint.transform.position.y>=SkyStartPoint.transform.position.y)
							{
								StopGoingToShadowWomanSkyStartYPosition=true;
								PassedSkyPointCounter=1;
							}
						}
					
				}
			
			
			
			//SkyPoint2
			
		
			
			if (PassedSkyPointCounter==1)
			{
				
						// Stage 1: climbs at 2 units per second while below SkyPoint2; the stage
						// changes only when the x marker is passed.
						if (ShadowWomanMiddlePoint.transform.position.y<SkyPoint2.transform.position.y){
							transform.Translate(new Vector2 (0,2) * Time.deltaTime);
						}
						if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint2.transform.position.x)
						{
							PassedSkyPointCounter=2;
						}
					
			}
			
			
			//SkyPoint3
			
			if (PassedSkyPointCounter==2)
			{
				
						// Stage 2: descends at 2 units per second while above SkyPoint3.
						if (ShadowWomanMiddlePoint.transform.position.y>SkyPoint3.transform.position.y){
							transform.Translate(new Vector2 (0,-2) * Time.deltaTime);
						}
						if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint3.transform.position.x)
						{
							PassedSkyPointCounter=3;
						}
					
			}
			
			
			
			//SkyPoint 4
			
			if (PassedSkyPointCounter==3)
			{
				
						// Stage 3 has no vertical motion; it only waits for x to pass SkyPoint4.
						if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint4.transform.position.x)
						{
							PassedSkyPointCounter=4;
						}
				
			}
			
			
			
			//SkyPoint5
			
			if (PassedSkyPointCounter==4)
			{
				
						if (ShadowWomanMiddlePoint.transform.position.y>SkyPoint5.transform.position.y){
							transform.Translate(new Vector2 (0,-2) * Time.deltaTime);
						}
						if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint5.transform.position.x)
						{
							// Clears the counters before the climb in stages 5 and 6.
							PassedSkyPointCounter=5;
							
							roundNum=0;
							timeCounter=0;
						}
					
				
				
			}
			
			//SkyPoint6
			
			
			
			if (PassedSkyPointCounter==5||PassedSkyPointCounter==6)
			{
				
						// Climbs at 3 units per second below SkyPoint6 and at 6 units per second
						// at or above it, so the character keeps rising in both cases. In stage 6
						// this block still runs and reassigns stage 6 every frame until SkyPoint7
						// is passed.
						if (ShadowWomanMiddlePoint.transform.position.y<SkyPoint6.transform.position.y){
							
							timeCounter=timeCounter+0.01f;
							
							transform.Translate(new Vector2 (0,3) * Time.deltaTime);
						}else{
							
							transform.Translate(new Vector2 (0,6) * Time.deltaTime);
						}
				
				if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint6.transform.position.x)
				{
						
						timeCounter=0;
						PassedSkyPointCounter=6;
				}
				
			}
			
			
			
			// Checked in the same frame as the block above, so stages 6 and 7 can both be reached
			// in a single frame.
			if (PassedSkyPointCounter==6)
			{
				
				if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint7.transform.position.x)
				{
						
						PassedSkyPointCounter=7;
						
						timeCounter=0;
				}
				
			}
			
			
			//SkyPoint8
			
			if (PassedSkyPointCounter==7)
			{
						
						// Stage 7 only counts; the height reached in the climb is held.
						if (ShadowWomanMiddlePoint.transform.position.y>SkyPoint8.transform.position.y){
							
							timeCounter=timeCounter+0.05f;
							
						}
				
				
					if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint8.transform.position.x)
					{
						
						PassedSkyPointCounter=8;
						
						timeCounter=0;
					}
				
			}
			
			//SkyPoint9
			
			if (PassedSkyPointCounter==8)
			{
				
				// Stage 8: descends at 2 units per second while above SkyPoint9.
				if (ShadowWomanMiddlePoint.transform.position.y>SkyPoint9.transform.position.y){
							transform.Translate(new Vector2 (0,-2) * Time.deltaTime);
				}
					if (ShadowWomanMiddlePoint.transform.position.x>SkyPoint9.transform.position.x)
					{
						PassedSkyPointCounter=9;
					}
				
			}
			
			
			//SkyPoint10
			
			if (PassedSkyPointCounter==9)
			{
				
				// One-shot placement of the city view image at positionInCloudsBeforeCityView,
				// raised by 0.2. Vector3 is a struct, so the copy is changed and assigned back; a
				// marker at y 3.0 puts the image at y 3.2.
				if (ShadowWomanMiddlePoint.transform.position.y>SkyPoint10.transform.position.y&&isInpositionInCloudsBeforeCityView==false){
					
					SkyCityViewImage.transform.position=positionInCloudsBeforeCityView.transform.position;
					
					float raisedY=SkyCityViewImage.transform.position.y+0.2f;
					
					Vector3 raisedPosition= SkyCityViewImage.transform.position;
					
					
					raisedPosition.y=raisedY;
					
					SkyCityViewImage.transform.position=raisedPosition;
					isInpositionInCloudsBeforeCityView=true;
							
				}
				
						// At SkyPoint10 the rightward run stops, the spotlight change and glide
						// play once, and the city view begins.
						if (ShadowWomanMiddlePoint.transform.position.x>=SkyPoint10.transform.position.x)
						{
							DontGoRight=true;
							
							
							
							if (newTypeSoptLightAnimationAlphaChageSkyCityViewWasPlayed==false){
								
								
								newTypeSoptLight.animation.Play("spotlightAlphaChanageInSkyCityView");
								
								animation.CrossFade("glide 2", 0.7f);
								
								newTypeSoptLightAnimationAlphaChageSkyCityViewWasPlayed=true;
							}
							
							
							EnterSkyCityView=true;
							
							PassedSkyPointCounter=10;
						}
				
			}
			
			
			
				// The clouds scroll left at 7 units per second while the character no longer moves
				// right. Once the last bubble lies left of the middle point, the image and stars
				// sink at 7 units per second every frame.
				if (EnterSkyCityView==true){
					
					CloudsBeforeCityView.transform.Translate(new Vector2 (-7,0) * Time.deltaTime);
						
						
						if (LastBubbleInSkyCityView.transform.position.x<ShadowWomanMiddlePoint.transform.position.x)
						{
							
							
							SkyCityViewImage.transform.Translate(new Vector2 (0,-7) * Time.deltaTime);
							
							AllSkayCityViewStars.transform.Translate(new Vector2 (0,-7) * Time.deltaTime);
							
							
							
							// One-shot batch: it starts the fly clip at 20 times speed, fades the
							// image and all eight stars, enables the spotlight collider and opens
							// the space sky.
							if (AllSkyCityViewEndAnimationPlayed==false)
							{
								
								
								if (fLYiNsKYanimtionAtarted==false){
								animation.CrossFade("run_blue woman ref");
						
								animation["run_blue woman ref"].speed=20;
								
								fLYiNsKYanimtionAtarted=true;
								}
								
								
								SkyCityViewImage.animation.Play("SkyCityViewAlphaFade");
								
								
								CityViewStar1.animation.Play("CityViewStar1Fade");
								CityViewStar2.animation.Play("CityViewStar2Fade");
								
								CityViewStar3.animation.Play("CityViewStar3Fade");
								
								CityViewStar4.animation.Play("CityViewStar4Fade2");
								
								CityViewStar5.animation.Play("CityViewStar5Fade");
								CityViewStar6.animation.Play("CityViewStar6Fade");
								CityViewStar7.animation.Play("CityViewStar7Fade");
								CityViewStar8.animation.Play("CityViewStar8Fade");
								
								
								backgroundBlue.animation.Play("BackGroundBlueAlphaChangeInSpacePart");
							
								
								newTypeSoptLight.collider2D.enabled=true;
								
								AllSkyCityViewEndAnimationPlayed=true;
								
								
								EnterSpaceSky=true;
							}
							
						}
						
				}
				
				
				
				// This class never clears EnterSpaceSky, so this block, with its tile drift of 0.5
				// units per second downward, keeps running every frame for the rest of the run.
				if (EnterSpaceSky==true){
					
					DressFix.renderer.enabled=true;
					
					ColorfullSpaceSky.renderer.enabled=true;
					ColorfullSpaceSky2.renderer.enabled=true;
					
					AllColorfullSkySpaceTiles.transform.Translate(new Vector2 (0,-0.5f) * Time.deltaTime);
					
					
					// Landing runs every frame while the tiles' marker is below the finish marker.
					// The body turns dynamic, the rightward run resumes, clearing EnteredSky lets
					// the run crossfade back in, and the bubble script is notified.
					if (AllColorfullSkySpaceTilesButtonPoint.transform.position.y<AllColorfullSkySpaceTilesButtonFinishPlace.transform.position.y)
					{
						
						
						// glide 2 is crossfaded every frame until the first grounded frame sets
						// glideOnSpaceEndPlayed.
						if (glideOnSpaceEndPlayed==false){
						
						animation["glide 2"].wrapMode=WrapMode.Once;
						animation.CrossFade("glide 2");
						
						}
						
							
							newTypeSoptLight.collider2D.enabled=false;
						PassedSkyPointCounter=12;
						
						DontGoRight=false;
						rigidbody2D.isKinematic=false;
						
						
						RunOnCloudsStarted=true;
						
						
						EnteredSky=false;
						DontActivateRunAnimation=false;
						
						targetScript_BubbleBigPress.FirstBubbleOnCloudRunningIsHere=true;
						
						
						
					}
					
					
					
					// Every grounded frame in this phase stops glide 2.
					if (onGround==true)
						{
							
							glideOnSpaceEndPlayed=true;
							
							animation.Stop("glide 2");
							
							
						}
					
				}
				
				
				
			
			//FinalPartStartPoint
			
			if (FinalPartStartPoint.transform.position.x<transform.position.x){
				
				// Positional, so it becomes true on the first frame x passes the marker and stays
				// true.
				EnteredFinalPart=true;
				
			}
			
			if (EnteredFinalPart==true){
				
				// One-shot entry: swaps sky music for final music, fades the tiles out and
				// restores the spotlight.
				if (ThingsThatInToHappeneInFinalPartEnterHappened==false){
					SkyMusic.audio.Stop();
				
				FinalPartMusic.audio.Play();
				
				AllColorfullSkySpaceTilesInUse.animation.Play("SpaceColorfullTilesAlphaToZero");
				
				
				
				newTypeSoptLight.animation.Play("SpotLightChangeBack");
				
				
				
				ThingsThatInToHappeneInFinalPartEnterHappened=true;
				
				}
				
				
				
				if (FinalPartJumpWasJumped==false){
					
					// The final jump uses a fixed force of 400 and brings the tiles back with the
					// building fade.
					if (transform.position.x>FinalPartJump.transform.position.x){
						
						rigidbody2D.AddForce(transform.up*400);
						
						
						BuildingThatFadesWhenSkySpaceComeBack.animation.Play("BuildingFadeForColorfullSpacePart_2");
						
						AllColorfullSkySpaceTilesInUse.animation.Play("SpaceColorfullTilesComeBack");
						
						newTypeSoptLight.animation.Play("spotlightAlphaChanageInSkyCityView");
						
						
						
						FinalPartJumpWasJumped=true;
						
					}
					
				}
				
			}
			
			
			// Set every frame past this marker. Because the block below clears it later in the
			// same frame, it ends each frame false once the character is also past
			// AfterSpaceSkyComeBackAndBeforeSunComesStartPoint.
			if (FinalPartSpaceSkyEnterPoint.transform.position.x<transform.position.x){
				
				ISInFinalPartSpaceSky=true;
				
			}
			
			
			//FinalPartSpaceSkyExitPoint
			
			if (FinalPartSpaceSkyExitPoint.transform.position.y>transform.position.y){
				
				if (SpaceColorfullTilesAlphaToZeroAnimationPlayedAgain==false){
					
					AllColorfullSkySpaceTilesInUse.animation.Play("SpaceColorfullTilesAlphaToZero");
					
					SpaceColorfullTilesAlphaToZeroAnimationPlayedAgain=true;
					
					newTypeSoptLight.animation.Play("SpotLightChangeBack");
				}
				
				
			}
			
			
			
			// Repeats every frame past this marker, re-enabling the sun renderer and setting
			// FinalCarsGroupGo.
			if (AfterSpaceSkyComeBackAndBeforeSunComesStartPoint.transform.position.x<transform.position.x){
				
				
				ISInFinalPartSpaceSky=false;
				
				
				BackGroundSun.renderer.enabled=true;
				
				
				FinalCarsGroupGo=true;
			}
			
			//EnterSunPoint1
			
			if (BackGroundSunEnter1Happened==false){
				
				
				// Each sun marker is a one-shot, and only the first also adds an upward force of
				// 1000.
				if (EnterSunPoint1.transform.position.x<transform.position.x){
					
					
					
					backgroundBlue.animation.Play("BackGroundBlueAlphaToZero");
					
					rigidbody2D.AddForce(transform.up*1000);
				
					BackGroundSunEnter1Happened=true;
				
				}
				
			}
			
			
			  if (BackGroundSunEnter2Happened==false){
				
				
				if (EnterSunPoint2.transform.position.x<transform.position.x){
					
					
					
					BackGroundSun.animation.Play("SunEnterPart1");
					
					
					BackGroundSunEnter2Happened=true;
				
				}
				
			}
			  if (BackGroundSunEnter3Happened==false){
				
				
				if (EnterSunPoint3.transform.position.x<transform.position.x){
					
					
					BackGroundSun.animation.Play("SunEnterPart2");
					
					
					BackGroundSunEnter3Happened=true;
				
				}
				
			}
			
			  if (BackGroundSunEnter4Happened==false){
				
				
				if (EnterSunPoint4.transform.position.x<transform.position.x){
					
					
					BackGroundSun.animation.Play("SunEnterPart3");
					
					newTypeSoptLight.animation.Play("SpotLightAlphaChangeInSunPart");
					
					BackGroundSunEnter4Happened=true;
				
				}
				
			}
			
			
			
			// End sequence: the character stops, endPose plays once at 20 times speed, then
			// ThankYou8 plays once at 20 times speed after endPose's state disables, and then
			// endPose loops.
			if (GameEndPoint.transform.position.x<transform.position.x){
				
				DontGoRight=true;
				
				if (EndPosePlayedOnce==false){
				
				animation.CrossFade("endPose");
				
				animation["endPose"].speed=20;
				
				EndPosePlayedOnce=true;
				
				
				}
				
				// An AnimationState is disabled once its clip stops playing, which is what these
				// checks use to chain clips.
				if (animation["endPose"].enabled==false){
					if (ThankYouAnimstionPlayed==false){
						animation.CrossFade("ThankYou8");
						animation["ThankYou8"].speed=20;
						
						ThankYouAnimstionPlayed=true;
					}
				}
				
				
				if (ThankYouAnimstionPlayed==true){
					if (animation["ThankYou8"].enabled==false){
						
						if (EndPosePlayed2ndTime==false){
							
							// Looping keeps endPose enabled, so only ThankYou8 ending can return
							// control to it after this.
							animation["endPose"].wrapMode=WrapMode.Loop;
							animation.CrossFade("endPose");
							
							
						
							EndPosePlayed2ndTime=true;
						}
						
					}
				}
				
				
				
				// The same touch-or-z input as the start gate, accepted only after the looping end
				// pose has begun.
				if (EndPosePlayed2ndTime==true){
					
					if (Application.platform == RuntimePlatform.Android) {
					
					    	foreach(Touch t in Input.touches){
								
								if (t.phase==TouchPhase.Began){
									
									PlayThankYouAnimationOnPress=true;
									
								}
							
							}
					    
					} else{
						
						
						if(Input.GetKeyDown("z")){
							
							PlayThankYouAnimationOnPress=true;
							
						}
						
					}
					
				}
				//PlayThankYouAnimationOnPress
				
				if (PlayThankYouAnimationOnPress==true){
					
					// ThankYou8 keeps the speed of 20 set earlier, since the state's speed
					// persists.
					animation.CrossFade("ThankYou8");
					
					PlayEndAnimationAfterPress=true;
					
					PlayThankYouAnimationOnPress=false;
					
				}
				
				//PlayEndAnimationAfterPress
				
				if (PlayEndAnimationAfterPress==true){
					// Waits for the replayed ThankYou8 to stop, then crossfades back to the
					// looping endPose once.
					if (animation["ThankYou8"].enabled==false){
						animation.CrossFade("endPose");
						
						Debug.Log("endPoseAgain");
						
						PlayEndAnimationAfterPress=false;
					}
					
				}
				
			}
			
		}
		
	}
	
	
	
	void RoundMove(){
		
		// Stores Time.time, the seconds since the game started, in timeset.
		timeset=Time.time;
		
	}
	
}
