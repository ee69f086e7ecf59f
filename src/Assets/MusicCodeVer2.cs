/*
 * Only holds a missed flag and an opening_sound reference; Start and Update are empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MusicCodeVer2 : MonoBehaviour
{
	public bool missed;
	
	public GameObject opening_sound;
	
	public MusicCodeVer2()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
