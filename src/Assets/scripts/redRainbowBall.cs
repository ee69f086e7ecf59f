/*
 * Makes a ball that, when the player is within 0.5 units and holds space, plays the player's
 * activate clip and its own sound once. It then glides toward pointB. On arrival it reveals the
 * rainbow strip, jumps back to place and re-arms. Whenever the red strip shows without the orange
 * one, it sets yellowRainBall.wrong.
 */
using UnityEngine;

public class redRainbowBall : MonoBehaviour {

	public GameObject rainbowStrip;
	public GameObject orangeRainbowStrip;
	public GameObject player;
	public GameObject place;
	public bool played;

	public Vector3 pointB;
	public bool lightIt;
	// Use this for initialization
	void Start () {


	
	}
	
	// Update is called once per frame
	void Update () {
	
		//calculating the distace between the redball to the player
		float distance = Vector3.Distance (this.transform.position , player.transform.position);

		// Holding space keeps setting lightIt. played gates the animation and sound, so they fire
		// once per trip.
		if (distance < 0.5f && Input.GetKey ("space")) {
			lightIt = true;
			if (played == false) {
					lightIt = true;
					player.animation.Play ("activate");	

				if (played ==false){
						this.audio.Play();
						played=true;
					}
			}

		}

		if (lightIt == true) {
			// Each frame the ball covers a Time.deltaTime fraction of the remaining gap. At 60 fps
			// that is about 1/60, so it slows as it nears pointB.
			this.transform.position = Vector3.Lerp(this.transform.position , pointB , Time.deltaTime);
				}

		float returnBall = Vector3.Distance (this.transform.position, pointB);

		// Lerp alone never lands exactly on pointB, so reaching within 0.2 units counts as
		// arrival. The ball then resets to place for the next use.
		if (returnBall < 0.2f){
			rainbowStrip.renderer.enabled = true;
			this.transform.position = place.transform.position;
						lightIt = false;
						played=false;
				    
		}

		if(rainbowStrip.renderer.enabled == true && orangeRainbowStrip.renderer.enabled == false){
			// yellowRainBall is written through its type name, so wrong is shared by every
			// instance of that class.
			yellowRainBall.wrong = true;
		}
	
	}
}
