/*
 * A click within 3 units of front_postion hides the sprite and pushes shadow_woman along its up.
 * The collider stays on, so repeat clicks push again.
 */
using UnityEngine;

[System.Serializable]
public class collectiblesSprite_front_click : MonoBehaviour {

	public GameObject front_postion;
	public GameObject shadow_woman;
	public float force;
	
	public void Start () {
		
	}
	
	public void OnMouseDown()
	{
		float dist = Vector2.Distance(transform.position, front_postion.transform.position);
		
		if(dist<=3)
		{
			renderer.enabled=false;
			shadow_woman.rigidbody2D.AddForce(transform.up * force);
		}
	}
	
	public void Update () {
		
	}
}
