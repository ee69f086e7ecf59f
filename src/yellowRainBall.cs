/*
 * Handles the yellow ball of a colour-ordering puzzle. When the player holds space nearby, the
 * ball glides to pointB, lights its strip and returns to place. The shared static flag wrong
 * resets every strip and all five balls to their start positions.
 */
using UnityEngine;

[System.Serializable]
public class yellowRainBall : MonoBehaviour {
	public GameObject rainbowStrip;
	public GameObject player;
	public bool played;
	public Vector3 pointB;
	public bool lightIt;
	public GameObject blueRainbowStrip;
	public GameObject yellowbowStrip;
	public GameObject greenRainbowStrip;
	public GameObject orangeRainbowStrip;
	public GameObject redRainbowStrip;
	public GameObject place;
	public GameObject yellowRainBallPlace;
	public GameObject blueRainBall;
	public GameObject blueRainBallPlace;
	public GameObject greenRainBall;
	public GameObject greenRainBallPlace;
	public GameObject orangeRainBall;
	public GameObject orangeRainBallPlace;
	public GameObject redRainBall;
	public GameObject redRainBallPlace;
	public AudioSource audio1;
	public AudioSource audio2;
	[System.NonSerialized]
	public static bool wrong;
	public yellowRainBall() {
	}

	public virtual void Start () {
	}
	
	public virtual void Update () {
		float distanceToPlayer = Vector3.Distance(transform.position, player.transform.position);
		Component[] audioSources = GetComponents(typeof(AudioSource));
		// The object needs at least two AudioSources, in component order: the first plays on
		// activation and the second on a wrong order.
		audio1 = (AudioSource) audioSources[0];
		audio2 = (AudioSource) audioSources[1];
		// Holding space within 0.5 units starts the trip. played keeps audio1 to one play per
		// trip.
		if (distanceToPlayer < 0.5f) {
			if (Input.GetKey("space")) {
				lightIt = true;
				player.animation.Play("activate");
				if (!played) {
					audio1.Play();
					played = true;
				}
			}
		}
		if (lightIt) {
			// Using deltaTime as t moves the ball by a fraction of the remaining gap. At 0.02 it
			// covers 2% per frame, so it only nears pointB. The 0.2 threshold below ends the trip.
			transform.position = Vector3.Lerp(transform.position, pointB, Time.deltaTime);
		}
		float distanceToPointB = Vector3.Distance(transform.position, pointB);
		if (distanceToPointB < 0.2f) {
			rainbowStrip.renderer.enabled = true;
			transform.position = place.transform.position;
			lightIt = false;
			played = false;
		}
		// Yellow lit before green counts as the wrong order.
		if (yellowbowStrip.renderer.enabled) {
			if (!greenRainbowStrip.renderer.enabled) {
				wrong = true;
			}
		}
		// wrong is static, so all instances share it. The first instance to update with it set
		// does the reset and clears it.
		if (wrong) {
			audio2.Play();
			blueRainbowStrip.renderer.enabled = false;
			yellowbowStrip.renderer.enabled = false;
			greenRainbowStrip.renderer.enabled = false;
			orangeRainbowStrip.renderer.enabled = false;
			redRainbowStrip.renderer.enabled = false;
			transform.position = yellowRainBallPlace.transform.position;
			blueRainBall.transform.position = blueRainBallPlace.transform.position;
			greenRainBall.transform.position = greenRainBallPlace.transform.position;
			orangeRainBall.transform.position = orangeRainBallPlace.transform.position;
			redRainBall.transform.position = redRainBallPlace.transform.position;
			wrong = false;
		}
	}
	
	public virtual void Main () {
	}
}
