/*
 * Draws the title screen with immediate-mode GUI: a title image, a play button that loads the
 * "levels" scene, and a footer line, all sized in tenths of the screen height. Start measures the
 * screen once, and OnGUI uses the stored aspect ratio to choose one of two layouts. Escape,
 * joystick button 9 or space quits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TitleGUI : MonoBehaviour {

	public Texture tittle, play;
	private float aspect;
	public GUISkin customSkin;
	float h10;
	ChibiVars vars;

	public TitleGUI(){
		vars = new ChibiVars();
	}
	
	// Use this for initialization
	void Start () {
		// The division is done on integers before conversion to float, so a height of 1080 gives
		// 108.
		h10 = Screen.height/10;
		aspect = Screen.width * 1.0f / Screen.height;
		// Narrow screens, such as 1024x768 at about 1.33, move this object 0.46 back along z. A
		// 1920x1080 screen, at about 1.78, does not.
		if(aspect<1.5f){
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z-0.46f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		vars = GetComponent<ChibiVars>();
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Joystick1Button9) || Input.GetKeyDown("space")){
			Time.timeScale=1;
			Application.Quit();
		}
	}

	void OnGUI () {
		GUI.skin = customSkin;
		GUI.skin.label.fontSize = Screen.height/100*5;
		GUI.skin.box.fontSize = Screen.height/100*5;
		GUI.skin.button.fontSize =Screen.height/100*4;

		GUI.skin.verticalScrollbar.fixedWidth = Screen.width/100*5;
		GUI.skin.verticalScrollbarThumb.fixedWidth = Screen.width/100*5;

		if(aspect<1.5f){
			GUI.DrawTexture(new Rect(Screen.width-h10*8f,h10*0.3f,h10*7.3f,h10*6.2f),tittle,ScaleMode.StretchToFill,true);

			GUI.backgroundColor = Color.clear;
			// The button has no text and a clear background, so it only catches the click. The
			// play texture and label drawn after it over the same rect are what the player sees.
			if(GUI.Button (new Rect(Screen.width-h10*6.2f,h10*7.2f,h10*4f,h10*2),string.Empty)){
				// Resets the time scale so the loaded scene does not start paused.
				Time.timeScale=1;
				Application.LoadLevel("levels");
			}
			GUI.DrawTexture(new Rect(Screen.width-h10*6.2f,h10*7.2f,h10*4f,h10*2),play,ScaleMode.StretchToFill,true);
			GUI.Label (new Rect(Screen.width-h10*6.2f,h10*7.2f,h10*4f,h10*2), "PLAY");
		}else{
			GUI.DrawTexture(new Rect(Screen.width-h10*10f,h10*0.3f,h10*7.3f,h10*6.2f),tittle,ScaleMode.StretchToFill,true);

			GUI.backgroundColor = Color.clear;
			if(GUI.Button (new Rect(Screen.width-h10*8.2f,h10*7.2f,h10*4f,h10*2),string.Empty)){
				Time.timeScale=1;
				Application.LoadLevel("levels");
			}
			GUI.DrawTexture(new Rect(Screen.width-h10*8.2f,h10*7.2f,h10*4f,h10*2),play,ScaleMode.StretchToFill,true);
			GUI.Label (new Rect(Screen.width-h10*8.2f,h10*7.2f,h10*4f,h10*2), "PLAY");
		}

		GUI.skin.label.fontSize = (int)Mathf.Round(h10/2);
		GUI.Label(new Rect(0,Screen.height-h10*0.6f,Screen.width,h10*0.6f),"Pirate Secret Code® Copyright 2017");
	}
}
