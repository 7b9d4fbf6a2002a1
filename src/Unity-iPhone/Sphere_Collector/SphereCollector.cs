/*
 * Each touch turns the sphere 60 degrees around y, starting from its angle stored in
 * Control.SphereAngle. On reaching angleToShine, the sphere shows rayObject's renderers, plays
 * audioObject's sound and sets its Control.Sphere flag; the top sphere does this only when
 * Control.peramidUp is set. Leaving the target angle undoes all three. After each turn the angle
 * is stored and Control.Check runs on __Manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SphereCollector : MonoBehaviour
{
    public int sphereNumber;
    public int initialAngle;
    public int angleToShine;
    public GameObject rayObject;
    public Boolean topSphere;
    public GameObject audioObject;
    private int cleanAngle;

    private int tempAngle;
    private bool isRotating;

    //start scene
    public virtual void  Start()
    {

    }
    public virtual void  Touched()
    {
        // Touches that arrive during a turn are dropped; isRotating clears when the coroutine
        // finishes.
        if (!isRotating)
        {
            // The start angle comes from the shared array, not from the transform.
            tempAngle = (int)Control.SphereAngle[sphereNumber];
            print("initialAngle:" + tempAngle);
            isRotating = true;
            StartCoroutine(SmoothRotate(new Vector3(0, tempAngle, 0), new Vector3(0, tempAngle + 60, 0), 2.0f));
        }
    }

    public virtual IEnumerator  SmoothRotate(Vector3 start, Vector3 end, float seconds)
    {
        // The sphere is still at its target here, so the beam and sound turn off before it moves
        // away.
        if (tempAngle == angleToShine)
        {
            foreach (Renderer rends in rayObject.GetComponentsInChildren(typeof(Renderer)))
            {
                rends.enabled = false;
            }
            audioObject.audio.Stop();
            Control.Sphere[sphereNumber] = false;
        }

        float t = 0.0f;
        while (t <= 1.0f)
        {
            t += Time.deltaTime / seconds;
            transform.rotation = Quaternion.Euler(
                Mathf.SmoothStep(start.x, end.x, t),
                Mathf.SmoothStep(start.y, end.y, t),
                Mathf.SmoothStep(start.z, end.z, t)
            );

            yield return null;

        }
        // Wraps the new angle into [0, 360). For example, 300 becomes 360, and 360 minus 360 gives
        // 0.
        tempAngle = ((int)Mathf.Round((tempAngle + 60) - (Mathf.Floor((tempAngle + 60) / 360) * 360)));
        print("cleanAngle: " + tempAngle);
        if (tempAngle == angleToShine)
        {
            if (topSphere)
            {
                if (Control.peramidUp)
                {
                    foreach (Renderer rends in rayObject.GetComponentsInChildren(typeof(Renderer)))
                    {
                        rends.enabled = true;
                    }
                    audioObject.audio.Play();
                    Control.Sphere[sphereNumber] = true;
                }
            }
            else
            {
                foreach (Renderer rends in rayObject.GetComponentsInChildren(typeof(Renderer)))
                {
                    rends.enabled = true;
                }
                audioObject.audio.Play();
                Control.Sphere[sphereNumber] = true;
            }

        }
        // The angle is stored whether or not the target was reached.
        Control.SphereAngle[sphereNumber] = tempAngle;
        var linkToScript_Manager = (Control)GameObject.Find("__Manager").GetComponent(typeof(Control));
        linkToScript_Manager.Check();
        isRotating = false;
    }



}
