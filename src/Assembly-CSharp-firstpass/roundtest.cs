/*
 * Moves this object up and down each frame. countForSkyRound swings between about -1.1 and 1.1 in
 * steps of 0.1 per frame, and the step size is multiplied by the total elapsed time, so the swings
 * grow the longer the object runs.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class roundtest : MonoBehaviour
{
	public float timeCounter;

	public float countForSkyRound;

	public bool countupForSkyRound;

	public roundtest()
	{
		countupForSkyRound = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (countupForSkyRound) {
			countForSkyRound += 0.1f;
		} else {
			countForSkyRound -= 0.1f;
		}
		if (countForSkyRound > 1) {
			countupForSkyRound = false;
		}
		if (countForSkyRound < -1) {
			countupForSkyRound = true;
		}
		timeCounter = timeCounter + Time.deltaTime;
		// This step is not scaled by the frame time; e.g. after 10 s at a peak of 1.1, the object
		// moves 11 units in one frame.
		transform.Translate(new Vector2(0, timeCounter *countForSkyRound));
	}
}
