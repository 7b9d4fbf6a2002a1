/*
 * Each touch toggles the shared Control.valveRotated flag, plays handleObject's sound and eases
 * the handle's local z rotation between 30 and -90 degrees over one second. Control.Check then
 * runs on __Manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Stand : MonoBehaviour
{
    public int initialAngle;
    public GameObject handleObject;
    private bool isRotated;
    private bool isRotating;

    public virtual void  Touched()
    {
        // Touches during a turn are ignored until the coroutine clears isRotating.
        if (!isRotating)
        {
            isRotating = true;
            // The direction comes from the shared Control.valveRotated flag, not from this
            // object's isRotated.
            if (!Control.valveRotated)
            {
                isRotated = true;
                StartCoroutine(SmoothRotate(new Vector3(0, 0, 30), new Vector3(0, 0, -90), 1.0f));
                Control.valveRotated = true;
                handleObject.audio.Play();
            }
            else
            {
                isRotated = false;
                StartCoroutine(SmoothRotate(new Vector3(0, 0, -90), new Vector3(0, 0, 30), 1.0f));
                Control.valveRotated = false;
                handleObject.audio.Play();
            }

        }
        // Check runs on every touch, including touches ignored during a turn.
        var linkToScript_Manager = (Control)GameObject.Find("__Manager").GetComponent(typeof(Control));
        linkToScript_Manager.Check();
    }

    public virtual IEnumerator  SmoothRotate(Vector3 start, Vector3 end, float seconds)
    {
        float t = 0.0f;
        while (t <= 1.0f)
        {
            // Dividing by seconds makes t reach 1 after that many seconds of frames.
            t += Time.deltaTime / seconds;
            handleObject.transform.localRotation = Quaternion.Euler(
                Mathf.SmoothStep(start.x, end.x, t),
                Mathf.SmoothStep(start.y, end.y, t),
                Mathf.SmoothStep(start.z, end.z, t)
            );

            yield return null;
        }
        isRotating = false;

    }
}
