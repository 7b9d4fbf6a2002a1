/*
 * When the player enters the trigger while Control.poweredElevator is set and no elevator is
 * moving, this moves the elevator by Offset on y over moveTime seconds. elevator01 chooses which
 * state of Control.activeElevator allows the ride: when set, it needs true; when unset, it needs
 * false. During the move the _Player object is parented to the elevator so it rides along, and it
 * is unparented at the end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ElevatorSensor : MonoBehaviour {
		
	public GameObject elevator;	
	public float Offset;
	public float moveTime;
	public bool elevator01;
	
	private Vector3 currentLocation;
		

	public virtual void OnTriggerEnter (Collider collision) {
		
		if (collision.gameObject.tag=="Player" && Control.poweredElevator && !Control.movingElevator) {
			if (elevator01 && Control.activeElevator) {
				StartCoroutine(SmoothMove(new Vector3(0, Offset, 0), 1*moveTime));
				elevator.audio.Play();	
			}
			
			if (!elevator01 && !Control.activeElevator) {
				StartCoroutine(SmoothMove(new Vector3(0, Offset, 0), 1*moveTime));
				elevator.audio.Play();	
			}

		}
	}
	
	public virtual IEnumerator SmoothMove(Vector3 offset, float seconds) {
		if (!Control.movingElevator) {
			Control.movingElevator = true;
			currentLocation = elevator.transform.position;
			GameObject _Player = GameObject.Find("_Player");
			_Player.transform.parent =  elevator.transform;
			
			float t = 0.0f;
	    	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        	elevator.transform.position = Vector3.Lerp(currentLocation, currentLocation+offset, Mathf.SmoothStep(0.0f, 1.0f, t));
	        	yield return null;
	    	}
	    	Control.movingElevator = false;
			_Player.transform.parent =  null;
		}
	}
	
	
}
