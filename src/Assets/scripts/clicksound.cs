using UnityEngine;

public	class clicksound: MonoBehaviour 
{	
	
	public	GameObject shadowWomanMiddle;
	
	public	GameObject BubbleAppear;	
	
	public virtual void 	 Start () 
	{		
	}
	
	public virtual void 	 OnMouseDown ()
	{		

		Debug.Log ("hs");
		float xPosition;		
		xPosition = 0;
		xPosition = shadowWomanMiddle.transform.position.x;  
		xPosition = xPosition+2;

		Instantiate(BubbleAppear, new Vector2(xPosition,shadowWomanMiddle.transform.position.y), Quaternion.identity);

	}

	public virtual void 	 Update () 
	{
		transform.position = shadowWomanMiddle.transform.position;

	
		float value = BubbleAppear.transform.position.x + 3;
		Vector3 pos = BubbleAppear.transform.position;
		BubbleAppear.transform.position = pos = new Vector3 (pos.x = value, pos.y, pos.z); 

	}

}
