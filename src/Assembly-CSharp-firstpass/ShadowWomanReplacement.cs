/*
 * Scripts a run to the right for this object. A touch or the r key starts it, and then, as its x
 * passes each marker object, a one-time event fires: the music starts, two upward pushes go to its
 * Rigidbody2D, and three sun animations play. Each event has its own bool latch, so it fires once
 * per scene load, and passing GameEndPoint clears GoRight to stop the run.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ShadowWomanReplacement : MonoBehaviour
{
	public GameObject FinalPartMusic;

	public GameObject FinalPartStartPoint;

	public GameObject FinalPartJump;

	public GameObject EnterSunPoint1;

	public GameObject BackGroundSun;

	public GameObject EnterSunPoint2;

	public GameObject EnterSunPoint3;

	public GameObject EnterSunPoint4;

	public GameObject GameEndPoint;

	private bool GoRight;

	private bool MusicStarted;

	private bool FinalPartJumpWasJumped;

	private bool JumpedFinalJump;

	private bool BackGroundSunEnter2Happened;

	private bool BackGroundSunEnter3Happened;

	private bool BackGroundSunEnter4Happened;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// On Android only a touch that begins this frame starts the run; on other platforms
		// holding r does, and letting go does not stop it.
		if (Application.platform == RuntimePlatform.Android) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					GoRight = true;
				}
			}
		} else if (Input.GetKey("r")) {
			GoRight = true;
		}
		if (GoRight) {
			// Translate uses local space by default, so this is 7 units per second along the
			// object's own right.
			transform.Translate(new Vector2 (7, 0) * Time.deltaTime);
		}
		
		// Each empty branch means its action fires only once this object's x is strictly past the
		// marker's x.
		if (FinalPartStartPoint.transform.position.x >= transform.position.x) {
		} else {
				if (MusicStarted == false) {
					FinalPartMusic.audio.Play ();
					MusicStarted = true;
			}
		}
		if (FinalPartJumpWasJumped == false) {
			if (transform.position.x <= FinalPartJump.transform.position.x) {} else {
				// Both pushes use AddForce's default mode within a single frame, so the jump
				// height depends on the body's mass.
				rigidbody2D.AddForce (transform.up * 400);
				FinalPartJumpWasJumped = true;
			}
		}
		if (JumpedFinalJump == false) {
			if (EnterSunPoint1.transform.position.x >= transform.position.x) {} else {
				rigidbody2D.AddForce (transform.up * 1000);
				JumpedFinalJump = true;
			}
		}
		if (BackGroundSunEnter2Happened == false) {
			if (EnterSunPoint2.transform.position.x >= transform.position.x) {} else {
				BackGroundSun.animation.Play ("SunEnterPart1");
				BackGroundSunEnter2Happened = true;
			}
		}
		if (BackGroundSunEnter3Happened == false) {
			if (EnterSunPoint3.transform.position.x >= transform.position.x) {} else {
				BackGroundSun.animation.Play ("SunEnterPart2");
				BackGroundSunEnter3Happened = true;
			}
		}
		if (BackGroundSunEnter4Happened == false) {
			if (EnterSunPoint4.transform.position.x >= transform.position.x) {} else {
				BackGroundSun.animation.Play ("SunEnterPart3");
				BackGroundSunEnter4Happened = true;
			}
		}
		// This check has no latch, so every frame past GameEndPoint clears GoRight, and a later
		// touch or r press moves the object for one frame only.
		if (GameEndPoint.transform.position.x >= transform.position.x) {} else {
			GoRight = false;
		}
	}
}
