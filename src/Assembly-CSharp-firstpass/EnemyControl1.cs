/*
 * Faces the object named player every frame and, inside 10 units, fires bullet from barrel1
 * whenever fireRate seconds have passed since fireTime.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class EnemyControl1 : MonoBehaviour
{
	public GameObject player;

	public GameObject bullet;

	public GameObject barrel1;

	public float fireTime;

	public float fireRate;

	public virtual void Start()
	{
		player = GameObject.Find("player");
	}

	public virtual void Update()
	{
		transform.LookAt(player.transform.position);
		if (Vector3.Distance(transform.position, player.transform.position) >= 10) {
			return;
		}
		// For example, fireRate 0.5 and a last shot at 3.0 s block firing until Time.time reaches
		// 3.5.
		if ((Time.time - fireTime) < fireRate) {
			return;
		}
		Instantiate(bullet, barrel1.transform.position, barrel1.transform.rotation);
		fireTime = Time.time;
	}
}
