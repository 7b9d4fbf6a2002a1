/*
 * Eases this object's world rotation between two Euler angle sets over a given time, smoothing
 * each axis on its own, so 350 to 10 degrees turns the long way through 180. Calls made during a
 * turn do nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScriptRotate : MonoBehaviour {

	public float rotationTime;
	public Vector3 startRotation;
	public Vector3 endRotation;

	private bool isRotating;
	
	public virtual void Start () {
	
	}
		
	public virtual IEnumerator SmoothRotate(Vector3 start, Vector3 end, float seconds) {
		if (!isRotating) {
			isRotating=true;
			float t = 0.0f;
	    	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	       		 transform.rotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t),Mathf.SmoothStep(start.y, end.y, t),Mathf.SmoothStep(start.z, end.z, t));
	     	   yield return null;
	    	}
	    	isRotating=false;
		}
	}
}
