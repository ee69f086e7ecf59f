/*
 * At Start, spawns one enemy copy at a random whole-number x and z from -10 to 9.
 */
using UnityEngine;

[System.Serializable]
public class manager : MonoBehaviour {

	public GameObject enemy; 

	public void Start () {
			
	for(int i=0; i<1;i++)
		{ 
	Instantiate(enemy,new Vector3(Random.Range(-10,10), 0, Random.Range(-10,10)),transform.rotation);
	}
	}
	
	public void Update () {
	
	}
}
