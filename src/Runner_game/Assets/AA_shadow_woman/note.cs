/*
 * Marks the note collected once it comes within one unit of shadow_woman in x and y. From then on,
 * every frame it hides the note, sets the original sound to full and silences the wrong one.
 */
using UnityEngine;

[System.Serializable]
public class note : MonoBehaviour {

	public GameObject shadow_woman;
	public GameObject original_sound;
	public GameObject wrong_sound;

	public bool wrongSound;

	public bool collected;
	public bool missed;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {

		float dist = Vector2.Distance(transform.position, shadow_woman.transform.position);
		
		if (dist <=1)
		{
			collected=true;
		}
		
		if(collected==true)
		{
			renderer.enabled=false;
			missed=false;

			original_sound.audio.volume=1;
			wrong_sound.audio.volume=0;
		}
	}
}
