using UnityEngine;

public class minimap : MonoBehaviour {
	public Texture aTexture;
	public Camera cam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		
		// Integer division: a 1025-pixel-wide screen gives 512.
		float halfWidth = Screen.width/2;
		// Both maps are fixed at 200 by 200 pixels whatever the screen size.
		GUI.DrawTexture(new Rect(0, 0, 200, 200), aTexture, ScaleMode.StretchToFill, true, 10.0F);

		GUI.DrawTexture(new Rect(halfWidth, 0, 200, 200), aTexture, ScaleMode.StretchToFill, true, 10.0F);
	}
}
