using UnityEngine;

public class clicksound: MonoBehaviour 
{	
	
	public GameObject shadowWomanMiddle;
	
	public GameObject BubbleAppear;	
	
	public virtual void Start () 
	{		
	}
	
	public virtual void OnMouseDown ()
	{		

		Debug.Log ("hs");
		float xPosition = shadowWomanMiddle.transform.position.x + 2;

		Instantiate(BubbleAppear, new Vector2(xPosition,shadowWomanMiddle.transform.position.y), Quaternion.identity);

	}

	public virtual void Update () 
	{
		transform.position = shadowWomanMiddle.transform.position;

	
		Vector3 pos = BubbleAppear.transform.position;
		BubbleAppear.transform.position = new Vector3 (pos.x + 3, pos.y, pos.z);

	}

}
