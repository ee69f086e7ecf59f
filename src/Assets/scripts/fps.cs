/*
 * Shows the average frame rate in a GUIText on the same object, refreshed every updateInterval
 * seconds. Start disables the script when no GUIText is present. Update adds timeScale/deltaTime
 * for each frame and writes the mean with two decimals when the interval runs out.
 */
using UnityEngine;

public class  fps:MonoBehaviour{
	public  float updateInterval= 0.5F;
	public  float accum= 0.0F;
	public  int frames= 0;
	private float timeleft;
	
	
	public virtual void Start (){
		if(!GetComponent("GUIText")){
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	public virtual void Update (){
		timeleft -= Time.deltaTime;
		// Each frame adds its instant rate. With timeScale 1, 30 frames of 1/60 s give an accum of
		// 1800 and a shown value of 60.00. A timeScale of 0 shows 0.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		if( timeleft <= 0.0F ) {
			((GUIText)GetComponent("GUIText")).text = "" + (accum/frames).ToString("f2");
			// The interval restarts at its full length, so any overshoot below zero is dropped.
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
