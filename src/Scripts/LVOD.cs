/*
 * Scales and shows objects on layers 8 and 9 by their distance from this object, whose trigger
 * sphere is sized to LODradius. Start rescales every layer-8 object in the scene by distance.
 * Afterwards the trigger callbacks turn renderers on when objects enter, off when they leave, and
 * rescale them while inside. All of this is gated by Control.settingsGrass (above 1 for layer 8,
 * above 2 for layer 9).
 */
using UnityEngine;

[System.Serializable]
public class LVOD : MonoBehaviour {
	
	public float LODradius;
	private float LODfactor;
		
	
	public virtual void Start () {
		// Set scale of trigger sphere
		transform.localScale = new Vector3(LODradius*2, LODradius*2, LODradius*2);
		
		//Find all "GameObjects" and set the visible ones to not to be seen
		GameObject[] go = (GameObject[])FindObjectsOfType(typeof(GameObject));
		for (int i = 0; i < go.Length; ++i)
			if (go[i].layer==8) {
			// Objects at or beyond LODradius keep this zero scale.
			go[i].transform.localScale = new Vector3(0, 0, 0);
			float d = Vector3.Distance(transform.position,go[i].transform.position);
			if (d > LODradius*0.5f) {
				// Scale falls linearly from 1 at half the radius to 0 at the radius: with
				// LODradius 10 and d 7.5, (10 - 7.5) * 0.2 = 0.5.
				LODfactor = (LODradius-d)*(1/(LODradius*0.5f));
				if (LODfactor > 0) {
					go[i].transform.localScale = new Vector3(LODfactor, LODfactor, LODfactor);
				}
			} else if (d <= LODradius*0.5f) {
			 	go[i].transform.localScale = new Vector3(1, 1, 1);
			}
		}
		
	}

	public virtual void OnTriggerEnter (Collider collision) {
	
		//only detects the chosen layer
		if (collision.gameObject.layer==8 && Control.settingsGrass > 1) {
			collision.renderer.enabled = true;	
		}
		if (collision.gameObject.layer==9 && Control.settingsGrass > 2) {
			collision.renderer.enabled = true;	
		}	
	}
	
	public virtual void OnTriggerExit (Collider collision) {
		if (collision.gameObject.layer==8 && Control.settingsGrass > 1) {
			collision.renderer.enabled = false;	
		}
		if (collision.gameObject.layer==9 && Control.settingsGrass > 2) {
			collision.renderer.enabled = false;	
		}
	}
	
	public virtual void OnTriggerStay (Collider collision) {
		float d = Vector3.Distance(transform.position,collision.transform.position);

		if (collision.gameObject.layer==8 && Control.settingsGrass > 1) {
			// Inside half the radius the scale is left as it last was.
			if (d > LODradius*0.5f) {
			LODfactor = (LODradius-d)*(1/(LODradius*0.5f));	
				if (LODfactor>0) {
					collision.transform.localScale = new Vector3(LODfactor, LODfactor, LODfactor);
				}
			}
		}
		
		if (collision.gameObject.layer==9 && Control.settingsGrass > 2) {
			if (d > LODradius*0.5f) {
			LODfactor = (LODradius-d)*(1/(LODradius*0.5f));	
				if (LODfactor>0) {
					collision.transform.localScale = new Vector3(LODfactor, LODfactor, LODfactor);
				}
			} 
		}
		
	}
	
}
