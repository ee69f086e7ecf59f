/*
 * Once shadowWoman's x is past 70, eases the field of view of this object's camera toward zoom
 * each frame. Each frame covers Time.deltaTime times smooth of the remaining gap.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class camera : MonoBehaviour
{
	public int zoom;

	public float smooth;

	public GameObject shadowWoman;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.shadowWoman.transform.position.x <= 70) {
		} else {
			this.camera.fieldOfView = Mathf.Lerp(this.camera.fieldOfView, zoom, Time.deltaTime * smooth); print("xx");
		}
	}
}
