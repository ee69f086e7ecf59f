/*
 * Hovering hides the sprite and disables its 2D collider, but only within 3 units of
 * front_postion.
 */
using UnityEngine;

[System.Serializable]
public class collectiblesSprite_feet : MonoBehaviour {

	public GameObject front_postion;

	public void Start () {
			
	}
	
	public void OnMouseOver()
	{
		float dist = Vector2.Distance(transform.position, front_postion.transform.position);
		
		if(dist<=3)
		{
			renderer.enabled=false;
			collider2D.enabled = false;
		}
	}
	
	public void Update () {
	
	}
}
