/*
 * When an object tagged Player enters this trigger, play ends: the view switches to the end
 * camera, the player's SimpleNav stops, Control.isEnd is set, EndText appears and endObject's
 * colour fades from white to black.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Portal : MonoBehaviour
{

    public Camera playerCamera;
    public Camera endCamera;
    public GameObject playerObject;
    public GameObject endObject;

    public virtual IEnumerator  OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            playerCamera.enabled = false;
            endCamera.enabled = true;
            ((SimpleNav)playerObject.GetComponent(typeof(SimpleNav))).enabled = false;
            
            Control.isEnd = true;
            GameObject endText = GameObject.Find("EndText");
            // Find returns null if no EndText object exists, so this line would throw.
            endText.renderer.enabled = true;

            float t = 0.0f;
            while (t <= 1.0f)
            {
                // Dividing by 5 makes t pass 1 after about five seconds of frames, and SmoothStep
                // eases the fade at both ends.
                t += Time.deltaTime / 5.0f;
                float gt = Mathf.SmoothStep(0.0f, 1.0f, t);
                endObject.renderer.material.SetColor("_Color", new Color(1 - gt, 1 - gt, 1 - gt, 1));
                yield return null;
            }

        }
    }
}
