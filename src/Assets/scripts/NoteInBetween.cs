/*
 * A component with no members; it adds only a type that can be found on the object.
 */
using UnityEngine;

public class  NoteInBetween:MonoBehaviour {
	
	
	
}
