/*
 * On Android only, the application quits on any frame in which Home, Escape or Menu is held.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BackQuit : MonoBehaviour
{
    //update, called once per frame
    public virtual void  Update()
    {
        if (Application.platform == RuntimePlatform.Android)
            if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
                Application.Quit();
    }
}
