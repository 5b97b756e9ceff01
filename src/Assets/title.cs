using UnityEngine;

[System.Serializable]
public class title : MonoBehaviour {

	public GUIStyle style;

	// Use this for initialization
	void Start () {
	
	}

	void  OnGUI (){
		GUILayout.BeginArea(new Rect(0,0,Screen.width,Screen.height)); // create menu in bounds
		StartPrompt(); // draws the start button to the GUI

		GUILayout.EndArea();
	}

	public  void StartPrompt(){
		int width = 400; //400 wide
		int height = 400; // 400 height
		// Integer division, so odd screen sizes round down before centring.
		float startX = Screen.width/2; // start x in the center of the screen with respect to x
		float startY = Screen.height/2; // start y in the center with respect to y

		int offsetX = width/2; // offset for x 
		int offsetY = height/2; // offset for y

		GUI.BeginGroup(new Rect(startX-offsetX,startY-offsetY, width, height)); // begin the group with respect to the startX and startY

		// set button width and height
		int buttonWidth = 800; 
		int buttonHeight = 400; 

		// Replaces the button style of the shared skin for every later GUI.Button.
		GUI.skin.button=style;

		// With integer division the button's y is 200 - 400/2/3 = 134 and its x is 200 - 400 =
		// -200.
		if (GUI.Button(new Rect((offsetX-buttonWidth/2),(offsetY-buttonHeight/2/3),buttonWidth,buttonHeight),""))
						{
			// Loads the scene named scene1, which must be in the build settings.
			Application.LoadLevel("scene1");
		}

		GUI.EndGroup();
	}
}
