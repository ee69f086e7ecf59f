/*
 * Holds a BubbleDragParent reference; its Start, OnMouseUp and Update have empty bodies.
 */
using UnityEngine;

public class  OuterGlowCircle :MonoBehaviour{
	
	public 
	GameObject BubbleDragParent;
	
	public virtual void Start (){
		
	}
	
	public 
	void OnMouseUp () {
		
	}
	
	public virtual void Update (){
		
	}
}
