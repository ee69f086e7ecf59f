/*
 * Pulses this object's x and y scale on a 60-frame cycle: it grows for 30 frames, shrinks by the
 * same step for 30 frames, then repeats.
 */
using UnityEngine;

[System.Serializable]
public class stars1 : MonoBehaviour {
	public float ChangeAmountMultiplier;
	public float ChangeAmount;
	public float i;
	public GameObject starsprite;
	public float AlphaChangeVarible;
	public bool AnimationFadeOutPlayed;
	public stars1() {
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if(i < 30)
		{
			// The Vector2-to-Vector3 cast sets z to 0, so z scale never changes. With ChangeAmount
			// 0.01 and multiplier 2, the scale gains 0.6 over 30 frames.
			transform.localScale += (Vector3)(new Vector2 (ChangeAmount, ChangeAmount) * ChangeAmountMultiplier);
			i += 1;
			// Nothing resets AnimationFadeOutPlayed, so staralpha plays only on the first cycle.
			if(AnimationFadeOutPlayed == false)
			{
				animation.Play("staralpha");
				AnimationFadeOutPlayed = true;
			}
		}
		
		if(i >= 30 && i < 60)
		{
			transform.localScale += (Vector3)(new Vector2 (-ChangeAmount, -ChangeAmount) * ChangeAmountMultiplier);
			Color starColor = starsprite.renderer.material.color;
			// This forces the sprite's alpha back to opaque on every shrinking frame.
			starColor.a = 1;
			starsprite.renderer.material.color = starColor;
			i += 1;
			if(i == 60)
				i = 0;
		}
	}
	
	public virtual void Main () {
	}
}
