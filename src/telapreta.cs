/*
 * Each frame, shows or hides this object's GUITexture from the shared formula.SelectionMade value:
 * 1 stretches it over the whole screen, 0 moves it far off screen, and any other value leaves its
 * last inset in place.
 */
using UnityEngine;

[System.Serializable]
public class telapreta : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// pixelInset is a Rect struct returned as a copy, so each field is read, changed and
		// written back.
		if ( formula.SelectionMade ==1) {
			// Screen.width minus itself is always 0, so the left edge sits at pixel 0.
			int left = (Screen.width-Screen.width);
			Rect insetLeft = GetComponent<GUITexture>().pixelInset;
			insetLeft.x = left;
			GetComponent<GUITexture>().pixelInset = insetLeft;
			
			int top = (Screen.height-Screen.height);
			Rect insetTop = GetComponent<GUITexture>().pixelInset;
			insetTop.y = top;
			GetComponent<GUITexture>().pixelInset = insetTop;
			int width = (Screen.width);
			Rect insetWidth = GetComponent<GUITexture>().pixelInset;
			insetWidth.width = width;
			GetComponent<GUITexture>().pixelInset = insetWidth;
			int height = (Screen.height);
			Rect insetHeight = GetComponent<GUITexture>().pixelInset;
			insetHeight.height = height;
			GetComponent<GUITexture>().pixelInset = insetHeight;
		}
		// Offsets are one hundred times the screen size; on a 1920x1080 screen the inset starts at
		// x 192000, y 108000, well past the visible area.
		if ( formula.SelectionMade ==0) {
			int hiddenLeft = (Screen.width*100);
			Rect hiddenInsetLeft = GetComponent<GUITexture>().pixelInset;
			hiddenInsetLeft.x = hiddenLeft;
			GetComponent<GUITexture>().pixelInset = hiddenInsetLeft;
			int hiddenTop = (Screen.height*100);
			Rect hiddenInsetTop = GetComponent<GUITexture>().pixelInset;
			hiddenInsetTop.y = hiddenTop;
			GetComponent<GUITexture>().pixelInset = hiddenInsetTop;
			int hiddenWidth = (Screen.width*100);
			Rect hiddenInsetWidth = GetComponent<GUITexture>().pixelInset;
			hiddenInsetWidth.width = hiddenWidth;
			GetComponent<GUITexture>().pixelInset = hiddenInsetWidth;
			int hiddenHeight = (Screen.height*100);
			Rect hiddenInsetHeight = GetComponent<GUITexture>().pixelInset;
			hiddenInsetHeight.height = hiddenHeight;
			GetComponent<GUITexture>().pixelInset = hiddenInsetHeight;
		}
		
	}
	
	public virtual void Main() {}
}
