/*
 * Moves its object steadily along moveSpeed every frame.
 */
using UnityEngine;

[System.Serializable]
public class MovieCamera : MonoBehaviour
{
	public Vector3 moveSpeed;
	public void Update()
	{
		// Scaled by frame time, so moveSpeed (1000,0,0) moves one unit per second.
		transform.position+=moveSpeed/1000*Time.deltaTime;
	}

	public void Main()
	{
	}
}
