/*
 * When the player enters the trigger while Control.poweredElevator is set and
 * Control.movingElevator is clear, this moves the elevator by Offset on y over moveTime seconds
 * and plays elevatorAudioSource. The player is parented to the elevator for the ride. Each frame
 * the elevator material's _FadeValue follows t, or 1 - t when flipLightmapTextures is set,
 * blending the textures as it travels.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ElevatorSensorTextureFade : MonoBehaviour {
		
	
	public GameObject elevator;	
	public float Offset;
	public float moveTime;
	public bool flipLightmapTextures;
	public GameObject elevatorAudioSource;
	
	private Vector3 currentLocation;
		

	public virtual void OnTriggerEnter (Collider collision) {
		
		if (collision.gameObject.tag=="Player" && Control.poweredElevator && !Control.movingElevator) {
				// flip is fixed when the ride starts, so changing flipLightmapTextures mid-ride
				// has no effect on it.
				StartCoroutine(SmoothMove(new Vector3(0, Offset, 0), 1*moveTime, flipLightmapTextures));
				elevatorAudioSource.audio.Play();	
			
		}
	}
	
	public virtual IEnumerator SmoothMove(Vector3 offset, float seconds, bool flip) {
		if (!Control.movingElevator) {
			Control.movingElevator = true;
			currentLocation = elevator.transform.position;
			GameObject _Player = GameObject.Find("_Player");
			_Player.transform.parent =  elevator.transform;
			
			float t = 0.0f;
	    	while ( t <= 1.0f ) { t += Time.deltaTime / seconds;
	        	elevator.transform.position = Vector3.Lerp(currentLocation, currentLocation+offset, Mathf.SmoothStep(0.0f, 1.0f, t));
	        	
	        	if (!flip) 	elevator.renderer.material.SetFloat( "_FadeValue", t );
	        	else		elevator.renderer.material.SetFloat( "_FadeValue", 1-t );
	        	
	        	yield return null;
	    	}
	    	Control.movingElevator = false;
			_Player.transform.parent =  null;
		}
	}
	
	
}
