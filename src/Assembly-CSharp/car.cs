/*
 * Moves this car left along x at carSpeed units per second while a chosen flag on the shadowWoman
 * script is set. CarNumaber picks the flag: 0 uses the static EnterBusyStreet, 1 uses
 * EnteredFinalPart, and 3 uses FinalCarsGroupGo. Any other number leaves the car still.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class car : MonoBehaviour
{
	public GameObject shadowWoman;

	public float carSpeed;

	public int CarNumaber;

	private smooth_moves_shadow_woman targetScript_shadowWoman;

	/// <summary>
	/// Awake looks up the script once, so Update does not search for the component every frame.
	/// </summary>
	public virtual void Awake()
	{
		targetScript_shadowWoman = (smooth_moves_shadow_woman)shadowWoman.GetComponent(typeof(smooth_moves_shadow_woman));
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (CarNumaber == 0) {
			if (smooth_moves_shadow_woman.EnterBusyStreet) {
				transform.position = new Vector3 (transform.position.x -
					carSpeed * Time.deltaTime, transform.position.y,
					transform.position.z);
			}
		}
		if (CarNumaber == 1) {
			if (targetScript_shadowWoman.EnteredFinalPart) {
				transform.position = new Vector3 (transform.position.x -
					carSpeed * Time.deltaTime, transform.position.y,
					transform.position.z);
			}
		}
		if (CarNumaber == 3) {
			if (targetScript_shadowWoman.FinalCarsGroupGo) {
				transform.position = new Vector3 (transform.position.x -
					carSpeed * Time.deltaTime, transform.position.y,
					transform.position.z);
			}
		}
	}
}
