/*
 * When an object tagged Player enters the trigger, this switches the scene fog to a near orange
 * (20 to 100) if toOrange is set, or a far blue (60 to 400) otherwise, and logs which one.
 */
using UnityEngine;

[System.Serializable]
public class ChangeFog : MonoBehaviour {

	// which direction should be change the color??
	public bool toOrange;
	

	public virtual void OnTriggerEnter (Collider collision) {
		
		
		// only when the player enters...
	
		if (collision.gameObject.tag=="Player") {
			if (toOrange) {
				RenderSettings.fogColor = new Color(0.85f,0.5f,0.136f, 1.0f);
				RenderSettings.fogStartDistance = 20;
				RenderSettings.fogEndDistance= 100;
				print("orange");
			} else {
				RenderSettings.fogColor = new Color(0.695f,0.843f,1.0f, 1.0f);
				RenderSettings.fogStartDistance = 60;
				RenderSettings.fogEndDistance= 400;
				
				print("blue");
			}
		}
	}
}
