using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one image and subtitle per cursor step, advancing every 5 seconds; images and subtitles
/// must have the same count or OnGUI indexes past the end.
/// </summary>
public class CinematicController : MonoBehaviour {

	public List<Texture> images = new List<Texture>();
	public List<string> subtitles = new List<string>();
	public float nextScene = 5f;

	public Texture advance;
	public Texture skip;
	public Texture retur;

	public string levelName;
	public string nextLevel;
	public Font grobold;

	/// <summary>
	/// Read once in Start, so a later resolution or orientation change leaves the layout at the old
	/// size.
	/// </summary>
	private float w10;
	private float h10;

	public int cursor;
	public float hideControls;
	private bool controlsOn;

	// Use this for initialization
	void Start () {
		w10 = Screen.width  / 10;
		h10 = Screen.height / 10;
		cursor = 0;
		hideControls = Time.time + 0.5f;
		// The inspector value is overwritten here, so every scene always lasts 5 seconds.
		nextScene = Time.time + 5f;
	}
	
	// Update is called once per frame
	void Update () {
		//play
		if(Time.time > nextScene){
			//next scene
			cursor ++;
			nextScene = Time.time + 5f;
			//final cut
			if(images.Count - 1 == cursor){
				Application.LoadLevel(nextLevel);
			}
		}
		//hide button
		if(Time.time > hideControls){
			controlsOn = false;
		}
	}

	void OnGUI(){
		GUI.backgroundColor = Color.clear;
		// Integer division: height 1080 gives 10 * 8 = 80, not 86.
		GUI.skin.label.fontSize = Screen.height / 100 * 8;
		GUI.skin.label.normal.textColor = Color.white;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.font = grobold;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), images[cursor], ScaleMode.ScaleToFit, true, 0);
		GUI.Label(new Rect(w10 * 0.3f, Screen.height - h10 * 2.4f, w10 * 9.4f, h10 * 2.4f), subtitles[cursor]);
		if(cursor == 0){
			GUI.skin.label.fontSize = Screen.height / 100 * 3;
			GUI.Label(new Rect(w10 * 0.3f, 0, w10 * 9.4f, h10), "Music: Sample Artist - The Stars Look Different (Ziggy Stardust Mix)");
			GUI.skin.label.fontSize = Screen.height / 100 * 8;
		}
		
		if(controlsOn == false){
			// An invisible full-screen button, so any tap reveals the controls for 3 seconds.
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty)){
				controlsOn = true;
				hideControls = Time.time + 3f;
			}
		}
		if(controlsOn){
			//skip scene
			if(GUI.Button(new Rect(Screen.width - (w10 * 4.5f), h10 * 1.5f, w10, w10), skip)){
				// Uses the same stop point as Update, so skipping past the second-to-last image
				// loads the next level.
				if(cursor < images.Count - 2){
					cursor ++;
					hideControls = Time.time + 3f;
					nextScene = Time.time + 5f;
				}else{
					Application.LoadLevel(nextLevel);
				}
			}
			//skip all and go to menu
			if(GUI.Button(new Rect(Screen.width - (w10 * 3), h10 * 1.5f, w10, w10), retur)){
				Application.LoadLevel(levelName);
			}
			//skip all and go to next level
			if(GUI.Button(new Rect(Screen.width - (w10 * 1.5f), h10 * 1.5f, w10, w10), advance)){
				Application.LoadLevel(nextLevel);
			}
		}
		
		
	}

}
