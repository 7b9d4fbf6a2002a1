/*
 * Loads the Episode01 scene as soon as this object starts.
 */
using UnityEngine;

[System.Serializable]
public class NewGame : MonoBehaviour {
	public virtual void Start () {
		Application.LoadLevel("Episode01");
	}
}
