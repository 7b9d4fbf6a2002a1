/*
 * Eases this object by a given offset over a given number of seconds. isMoving makes any call that
 * arrives while a move runs end at once without moving.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScriptMove : MonoBehaviour {

	public Vector3 offset;
	public float moveTime;
	
	private Vector3 currentLocation;
	private bool isMoving;
	
	
	public virtual IEnumerator SmoothMove(Vector3 offset, float seconds) {
		if (!isMoving) {
			isMoving = true;
			currentLocation = transform.position;
			
			float t = 0.0f;
	    	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        	transform.position = Vector3.Lerp(currentLocation, currentLocation+offset, Mathf.SmoothStep(0.0f, 1.0f, t));
	        	yield return null;
	    	}
	    	isMoving = false;
		}
	}
}
