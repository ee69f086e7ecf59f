/*
 * Starts the tutorial music once, when this object comes close enough to the shadow woman. Each
 * frame it reads two components on other objects. Once the tutorial has started, the accum/frames
 * ratio from the fps component sets the trigger distance: 8 below 40, otherwise 3.
 */
using UnityEngine;

[System.Serializable]
public class tutorialFullSoundController : MonoBehaviour {
	public GameObject shadow_woman;
	public bool FullTutorialMusicStarted;
	public GameObject FullTutorialMusic;
	public int distanceFromShadowWoman;
	public GameObject fpsGameObject;
	public bool fpsIsLowOnFirstCheck;
	public bool fpsIsLowOnFirstCheck2;
	public bool fpscheck1;
	public bool fpscheck2;
	public GameObject shadowWoman;
	public bool setFirstdistanceFromShadowWoman;
	public bool StopChekingFpsItsAbove40;
	public tutorialFullSoundController() {
	}
	public virtual void Start () {
	}

	public virtual void Update () {
		fps targetScript_fps = (fps) fpsGameObject.GetComponent(typeof(fps));
		smooth_moves_shadow_woman targetScript_shadowWoman = (smooth_moves_shadow_woman) shadowWoman.GetComponent(typeof(smooth_moves_shadow_woman));
		if (targetScript_shadowWoman.TutorialStart) {
			if (StopChekingFpsItsAbove40) {
				// This check runs only while StopChekingFpsItsAbove40 is already true.
				if (targetScript_fps.accum / targetScript_fps.frames < 40) {
					distanceFromShadowWoman = 8;
					Debug.Log(targetScript_fps.accum / targetScript_fps.frames);
					Debug.Log(distanceFromShadowWoman);
				} else {
					distanceFromShadowWoman = 3;
					StopChekingFpsItsAbove40 = true;
				}
			}
		}
		// This fires when this object is left of the shadow woman's x, or within
		// distanceFromShadowWoman to her right. For example, with distance 3, x 10 and her x 7.5,
		// 7 < 7.5 is true. FullTutorialMusicStarted keeps Play to a single call.
		if (transform.position.x - distanceFromShadowWoman < shadow_woman.transform.position.x) {
			if (!FullTutorialMusicStarted) {
				FullTutorialMusic.audio.Play();
				FullTutorialMusicStarted = true;
			}
		}
	}
	
	public virtual void Main () {
	}
}
