/*
 * On Start, eases this object from startspot to endspot over 1.5 seconds. Both positions are read
 * once, so moving either spot later has no effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraMove : MonoBehaviour {

	public Transform startspot;	
	public Transform endspot;
	
	public virtual void Start() {
	
		StartCoroutine(SmoothMove (startspot.position, endspot.position, 1.5f));
		
	}
	
	
	public virtual IEnumerator SmoothMove(Vector3 startpos, Vector3 endpos, float seconds) {

		float t = 0.0f;
	   	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	    	transform.position = Vector3.Lerp(startpos, endpos, Mathf.SmoothStep(0.0f, 1.0f, t));
	    	yield return null;
	    }
	
	}

}
