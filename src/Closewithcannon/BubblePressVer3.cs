/*
 * Empty component with no fields or methods beyond its default constructor.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BubblePressVer3 : MonoBehaviour
{
	public BubblePressVer3()
	{
	}
}
