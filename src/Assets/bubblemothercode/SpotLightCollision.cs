/*
 * Hooks Unity's 2D trigger-enter callback, Start and Update, but all three bodies are empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpotLightCollision : MonoBehaviour
{
	private bubble_note targetScript_BubbleNote2;
	
	public SpotLightCollision()
	{
	}
	
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
