/*
 * Touching slides the door by (1.8, -4, 0) over 6 seconds with eased motion and plays this
 * object's sound. The slide is skipped if a move is running or Control.roomDoor01open is already
 * set. Either way the coroutine then sets that flag and calls Check on __Manager's Control.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonRoom : MonoBehaviour {

	public GameObject door;
	private Vector3 currentLocation;
	private bool isMoving;
	
	public virtual void Touched(){
		StartCoroutine(SmoothMove(new Vector3(1.8f, -4, 0.0f), 6));
		audio.Play();
	}
	
	public virtual IEnumerator SmoothMove(Vector3 offset, float seconds) {
		if (!isMoving && !Control.roomDoor01open) {
			isMoving = true;
			currentLocation = door.transform.position;
			float t = 0.0f;
	    	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        	door.transform.position = Vector3.Lerp(currentLocation, currentLocation+offset, Mathf.SmoothStep(0.0f, 1.0f, t));
	        yield return null;
	    	}
		isMoving = false;
		}
		Control.roomDoor01open = true;
		Control linkToScript_Manager = (Control)GameObject.Find("__Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();
	}
}
