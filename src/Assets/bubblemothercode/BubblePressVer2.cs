/*
 * Holds only a bubble_outerglow GameObject reference; it has no behaviour of its own.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BubblePressVer2 : MonoBehaviour
{
	public GameObject bubble_outerglow;
	
	public BubblePressVer2()
	{
	}
}
