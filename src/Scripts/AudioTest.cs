/*
 * Plays both linked objects' audio whenever any collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class AudioTest : MonoBehaviour {
	
	public GameObject audioObject1;
	public GameObject audioObject2;
	

	public virtual void OnTriggerEnter (Collider collision) {
	
		audioObject1.audio.Play();
		audioObject2.audio.Play();
	
	}

}
