using UnityEngine;

[System.Serializable]
public class ShowPlayerInfo : MonoBehaviour {
	
	private GameObject player;

	// Use this for initialization
	public virtual void Start () {
		player = GameObject.Find("_Player");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Rounded to whole units; if _Player was not found in Start, player is null and this
		// throws.
		guiText.text = "x: " + Mathf.Round(player.transform.position.x) + "  y: " + Mathf.Round(player.transform.position.y) + "  z: " + Mathf.Round(player.transform.position.z) + "  Rot: " + Mathf.Round(player.transform.eulerAngles.y) ;
	
	}
}
