/*
 * Each click spawns a copy of BubbleAppear 2 units right of shadowWomanMiddle, at its height.
 * Update keeps this object on shadowWomanMiddle and moves the newest copy right.
 */
using UnityEngine;

public class clicksound: MonoBehaviour 
{	
	
	public GameObject shadowWomanMiddle;
	
	public GameObject BubbleAppear;	
	
	GameObject bubbleAppeared;
	
	public virtual void Start () 
	{		
	}
	
	public virtual void OnMouseDown ()
	{		

		Debug.Log ("hs");
		float xPosition = shadowWomanMiddle.transform.position.x + 2;

		// The reference is replaced on each click, so earlier copies stop being moved.
		bubbleAppeared = (GameObject)Instantiate(BubbleAppear, new Vector2(xPosition,shadowWomanMiddle.transform.position.y), Quaternion.identity);

	}

	public virtual void Update () 
	{
		transform.position = shadowWomanMiddle.transform.position;

	
		// A destroyed or unassigned object tests false, so nothing moves until the first click.
		if (bubbleAppeared) {
			Vector3 pos = bubbleAppeared.transform.position;
			// The copy moves at 3 units per second, scaled by frame time.
			bubbleAppeared.transform.position = new Vector3 (pos.x + 3 * Time.deltaTime, pos.y, pos.z);
		}

	}

}
