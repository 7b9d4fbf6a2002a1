/*
 * Cross-fades three ambient audio sources by the player's height. Start finds the object named
 * _Player and mutes all three. Each frame, Update maps the player's y position to the three
 * volumes: source 1 rises with height, source 3 falls with it, and source 2 peaks at its middle
 * point.
 */
using UnityEngine;

[System.Serializable]
public class AmbiantSoundManager : MonoBehaviour {
		
	public float audio1HighPoint;
	public float audio1LowPoint;
	public float audio2HighPoint;
	public float audio2MedPoint;
	public float audio2LowPoint;
	public float audio3HighPoint;
	public float audio3LowPoint;

	public AudioSource audioSource1;
	public AudioSource audioSource2;
	public AudioSource audioSource3;
	
	private GameObject player;
		
	public virtual void Start () {
	
		player = GameObject.Find("_Player");
		
		audioSource1.volume = 0;
		audioSource2.volume = 0;
		audioSource3.volume = 0;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		float h = player.transform.position.y;
		
		audioSource1.volume = (h-audio1LowPoint) / (audio1HighPoint -audio1LowPoint);
		
		// Triangle ramp: with low 0, med 10 and high 20, h = 15 gives 1 - 5/10 = 0.5.
		if (h <= audio2MedPoint)	audioSource2.volume = (h-audio2LowPoint) / (audio2MedPoint-audio2LowPoint);
		else	audioSource2.volume = 1- ((h-audio2MedPoint) / (audio2HighPoint-audio2MedPoint));
		
		audioSource3.volume = 1-((h-audio3LowPoint) / (audio3HighPoint-audio3LowPoint));
		
	}
}
