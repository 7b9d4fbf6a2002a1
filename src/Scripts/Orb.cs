/*
 * The first touch of each orb sets its Control.Orb flag, plays one sound now and another 4.99
 * seconds later, and turns handleObject 90 degrees about y from initialAngle over 3 seconds. Every
 * touch, first or not, then calls Check on __Manager's Control.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Orb : MonoBehaviour {

	public int orbNumber;
	public int initialAngle;
	public GameObject handleObject;
	public GameObject audioObject1;
	public GameObject audioObject2;
	private bool isRotated;
		
	public virtual void Touched(){

		if (!Boo.Lang.Runtime.RuntimeServices.ToBool(Control.Orb[orbNumber])) {
			audioObject1.audio.Play();
			audioObject2.audio.PlayDelayed(4.99f);
			Control.Orb[orbNumber] = true;
			
			StartCoroutine(SmoothRotate(new Vector3(0, initialAngle, 0), new Vector3(0, initialAngle+90, 0), 3));
		}
		
		Control linkToScript_Manager = (Control)GameObject.Find("__Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();
	}
	
	public virtual IEnumerator SmoothRotate(Vector3 start, Vector3 end, float seconds) {
		float t = 0.0f;
	    while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        handleObject.transform.rotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t),Mathf.SmoothStep(start.y, end.y, t),Mathf.SmoothStep(start.z, end.z, t));
	        yield return null;
	    }
	}
}
