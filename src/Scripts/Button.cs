/*
 * Touching flips the Control.Button flag at buttonNumber. It shows the state by offsetting the
 * first material's texture by half (on) or by zero (off), then calls Check on the __Manager
 * object's Control.
 */
using UnityEngine;

[System.Serializable]
public class Button : MonoBehaviour {

	public int buttonNumber;
	
	public virtual void Touched(){

		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Control.Button[buttonNumber])) {
			Control.Button[buttonNumber] = false;
			renderer.materials[0].SetTextureOffset("_MainTex",new Vector2(0.0f,0.0f));
		} else {
			Control.Button[buttonNumber] = true;
			renderer.materials[0].SetTextureOffset("_MainTex",new Vector2(0.5f,0.0f));
		}

		Control linkToScript_Manager = (Control)GameObject.Find("__Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();
	}
}
