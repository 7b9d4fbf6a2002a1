using UnityEngine;

[System.Serializable]
public class ShowFPS : MonoBehaviour
{
		public float updateInterval = 0.5f;
		 
		private float accum = 0; // FPS accumulated over the interval
		private int frames = 0; // Frames drawn over the interval
		private float timeleft; // Left time for current interval
		
		// Use this for initialization
		public virtual void Start()
		{
		    if( !guiText )
		    {
		        print ("FramesPerSecond needs a GUIText component!");
		        enabled = false;
		        return;
		    }
		    timeleft = updateInterval;
		}
		
		// Update is called once per frame
		public virtual void Update()
		{
		    timeleft -= Time.deltaTime;
		    // Adds each frame's rate scaled by timeScale, so the displayed value is the mean of
		    // per-frame rates, not frames divided by time.
		    accum += Time.timeScale/Time.deltaTime;
		    ++frames;
		    
		    // Interval ended - update GUI text and start new interval
		    if( timeleft <= 0.0f )
		    {
		        // display two fractional digits (f2 format)
		        guiText.text = "" + (accum/frames).ToString("f2");
		        // Restarts from the full interval, dropping any overshoot from the last frame.
		        timeleft = updateInterval;
		        accum = 0.0f;
		        frames = 0;
		    }
		}
}
