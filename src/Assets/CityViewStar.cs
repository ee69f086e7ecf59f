/*
 * At startup plays one star animation chosen by skyCityStarAnimationNum; only 7 and 8 are handled,
 * and other values play nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CityViewStar : MonoBehaviour
{
	public int skyCityStarAnimationNum;
	
	public CityViewStar()
	{
	}
	public virtual void Start()
	{
	if (skyCityStarAnimationNum == 7)
		{
			animation.Play("cityViewStar5Animation7");
		}
	if (skyCityStarAnimationNum == 8)
		{
			animation.Play("cityViewStar5Animation8");
		}
	}

	public virtual void Update()
	{
	}
}
