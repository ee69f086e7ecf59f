/*
 * Empty component: no fields, no methods beyond the default constructor.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BubbleNoteVer2 : MonoBehaviour
{
	public BubbleNoteVer2()
	{
	}
}
