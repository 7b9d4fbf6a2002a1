/*
 * Touching swings bridgeObject between two local rotations over 6 seconds, flips
 * Control.bridgeDown and plays the bridge sound. isRotating ignores touches until the swing ends.
 * The coroutine then calls Check on the __Manager object's Control, so Check runs after the bridge
 * reaches its new position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonBridge : MonoBehaviour {

	private bool isRotating;
	public GameObject bridgeObject;
	
	public virtual void Touched(){
		
		if (!isRotating) {
			isRotating = true;
			if(!Control.bridgeDown){
				StartCoroutine(SmoothRotate(new Vector3(282.4f, 30, 180),new Vector3(245.0f, 30, 180), 6));
				Control.bridgeDown = true;
				bridgeObject.audio.Play();
			} else {
				StartCoroutine(SmoothRotate(new Vector3(245.0f, 30, 180),new Vector3(282.4f, 30, 180), 6));
				Control.bridgeDown = false;
				bridgeObject.audio.Play();
			}
		}
	}
	
	public virtual IEnumerator SmoothRotate(Vector3 start, Vector3 end, float seconds) {
		float t = 0.0f;
	    while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        // SmoothStep clamps t at 1, so the final pass lands exactly on end.
	        bridgeObject.transform.localRotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t),Mathf.SmoothStep(start.y, end.y, t),Mathf.SmoothStep(start.z, end.z, t));
	        yield return null;
	    }
	    isRotating = false;
		Control linkToScript_Manager = (Control)GameObject.Find("__Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();
	}

}
