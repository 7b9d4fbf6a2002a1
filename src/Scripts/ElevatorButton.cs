/*
 * Touching moves the elevator by Offset on y over moveTime seconds, but only while
 * Control.activeElevator is set and the elevator sits above y = 3. SmoothMove claims the shared
 * Control.movingElevator flag, so while another move holds it a new one does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ElevatorButton : MonoBehaviour {

	public GameObject elevator;	
	public float Offset;
	public float moveTime;
	
	private Vector3 currentLocation;
		

	public virtual void Touched(){
		
		if (Control.activeElevator)
			if (elevator.transform.position.y > 3) {
				StartCoroutine(SmoothMove(new Vector3(0, Offset, 0), 1*moveTime));
				elevator.audio.Play();
			}

	}
	
	public virtual IEnumerator SmoothMove(Vector3 offset, float seconds) {
		if (!Control.movingElevator) {
			Control.movingElevator = true;
			currentLocation = elevator.transform.position;
			float t = 0.0f;
	    	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        	elevator.transform.position = Vector3.Lerp(currentLocation, currentLocation+offset, Mathf.SmoothStep(0.0f, 1.0f, t));
	        	yield return null;
	    	}
	    	Control.movingElevator = false;
		}
	}
	
	
}
