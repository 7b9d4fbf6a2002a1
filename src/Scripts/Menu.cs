/*
 * Places this GUITexture as a 64-pixel button in the top-right corner, scaled by Screen.dpi / 218.
 * Each frame it sets Control.menuPressed when the first touch lands on it.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {

	private GUITexture gui;

	public virtual void Start () {
	
		gui = (GUITexture)GetComponent("GUITexture");

		//iPod Touch Retina     326
		//iPhone 4              326
		//iPhone 3GS            163
		//iPhone 3G             163
		//iPad 1/2              132
		//Original iPhone       163
		//Original iPad         132       

		float iAssetScaleRatio;
		iAssetScaleRatio=Screen.dpi/218;
		// Screen.dpi is 0 when the device can't report it, so fall back to unscaled; 326 dpi gives
		// a button of about 96 pixels.
		if (Screen.dpi==0)iAssetScaleRatio=1;
		
		//this is for the-resolution textures
		Rect inset = gui.pixelInset;
		inset.width =64*iAssetScaleRatio;
		inset.height = 64*iAssetScaleRatio;
		inset.x = Screen.width-inset.width-6*iAssetScaleRatio;
		inset.y = Screen.height-inset.height-6*iAssetScaleRatio;		
		gui.pixelInset = inset;

	}

	public virtual void Update () {
		
		
		if ( Input.touchCount>0 && !Control.menuPressed) 
		{
			Touch touch;
			touch = Input.GetTouch(0);
			if (gui.HitTest(touch.position)) Control.menuPressed = true;				
		}
		
	}
}
