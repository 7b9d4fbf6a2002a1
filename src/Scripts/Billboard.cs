using UnityEngine;   
 
[System.Serializable]
public class Billboard : MonoBehaviour{
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
        Quaternion desiredRotQ = Quaternion.LookRotation(Camera.main.transform.position - transform.position);
		Quaternion presRotQ = transform.localRotation;
		
		// Keeps only the yaw toward the camera, so the object turns about its vertical axis
		// without tilting.
		desiredRotQ.eulerAngles = new Vector3(presRotQ.eulerAngles.x,desiredRotQ.eulerAngles.y,presRotQ.eulerAngles.z);
		transform.localRotation = desiredRotQ;
	}
}
