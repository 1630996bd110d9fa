/*
 * Marks the end point of a level. Each frame it checks whether the player is within endDistance of
 * a spot one unit above this object. While the player is near, OnGUI draws a prompt above it.
 * Pressing Dash then freezes time and opens a result panel with the crystal count and two choices.
 * Retry and level select both call FinishLevel, set timeScale back to 1 and load a scene.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class FinalPoint : MonoBehaviour {

	public int crystalsFromLevel;
	float endDistance = 0.5f;
	Transform player;
	Transform toTrack;
	public Texture tex;
	bool onNear;
	bool finalized;
	Rect rect;
	ChibiVars vars;
	public Texture crystal;
	public float above = 0.95f;
	public Texture t_mold;
	public Texture t_mold_but;
	public Texture t_levels_result;
	/// <summary>
	/// Read once in Awake, so the panel layout keeps the resolution it had then.
	/// </summary>
	float h10;
	public bool toCinematics;
	public string cinematicsName = string.Empty;

	void Awake () {
		h10 = Screen.height / 10;
		rect.width = tex.width;
		rect.height = tex.height;
		toTrack = transform;
		// This replaces any value set on above before Awake, so the prompt always sits 1.3 units
		// up.
		above = 1.3F;
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update () {
		vars = player.GetComponent<ChibiVars>();
		Conntrols ();
		CheckStatus ();
	}

	void CheckStatus () {
		// The target point is one unit above this object. A player at the same x and z, 1.3 units
		// higher, is 0.3 away, which is less than 0.5, so onNear becomes true.
		float distance = (player.position - new Vector3(transform.position.x, transform.position.y + 1, transform.position.z)).magnitude;
		if (distance < endDistance) {
			onNear = true;
		}else{
			onNear = false;
		}
	}

	void Conntrols() {
		//end and back to menu
		if(onNear && CrossPlatformInputManager.GetButtonDown ("Dash")){
			// The prompt also needs timeScale above 0, so it vanishes once the panel opens.
			// Nothing here sets finalized back to false.
			Time.timeScale = 0;
			finalized = true;
		}
	}
	
	void OnGUI () {
		if(onNear && Time.timeScale > 0){
			// track the object above
			Vector3 wantedPos = toTrack.position;
			wantedPos.y += above;
			
			// convert local position to world point
			wantedPos = Camera.main.WorldToScreenPoint(wantedPos);
			
			//converting to GUI coordenates
			wantedPos.y = Screen.height - wantedPos.y;
			
			// draw the image
			rect.width = Screen.width / 4f;
			// The prompt is sized from the screen width: on a 1920-wide screen it is 480 by about
			// 113.
			rect.height = Screen.width / 17f;
			rect.x = wantedPos.x - (rect.width / 2);
			rect.y = wantedPos.y - (rect.height / 2);
			
			GUI.DrawTexture (rect, tex);
		}
		if(finalized){
			GUI.backgroundColor = Color.clear;
			//vignette
			GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 4.08f, Screen.height / 2 - h10 * 4.4f, h10 * 8.16f, h10 * 7.4f), t_mold, ScaleMode.StretchToFill, true, 0);
			//level result
			GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 2.55f, Screen.height / 2 - h10 * 4.2f, h10 * 5.1f, h10 * 2.1f), t_levels_result, ScaleMode.StretchToFill, true, 0);
			//restart level 
			GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 2.21f, Screen.height / 2 - h10 * 2.3f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.width / 2 - h10 * 2.21f, Screen.height / 2 - h10 * 2.7f, h10 * 4.42f, h10 * 1.8f), "RETRY");
			if(GUI.Button(new Rect(Screen.width / 2 - h10 * 2.55f, Screen.height / 2 - h10 * 2.3f, h10 * 5.1f, h10), string.Empty)){
				vars.FinishLevel();
				// Time.timeScale keeps its value across scene loads, so it is set back to 1 before
				// loading, or the next scene would start frozen.
				Time.timeScale = 1;
				Application.LoadLevel(vars.levelName);
			}
			//crystal
			GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 1.36f, Screen.height / 2 - h10 * 1.1f, h10, h10), crystal, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.width / 2 - h10 * 0.255f, Screen.height / 2 - h10 * 0.8f, h10 * 3, h10), "X " + vars.crystals + " / " + crystalsFromLevel);
			//back to level select
			GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 2.21f, Screen.height / 2 + h10 * 1.3f, h10 * 4.42f, h10), t_mold_but, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(Screen.width / 2 - h10 * 2.21f, Screen.height / 2 + h10 * 0.9f, h10 * 4.42f, h10 * 1.8f), "LEVEL SELECT");
			if(GUI.Button(new Rect(Screen.width / 2 - h10 * 2.55f, Screen.height / 2 + h10 * 1.3f, h10 * 5.1f, h10), string.Empty)){
				vars.FinishLevel();
				Time.timeScale = 1;
				if(toCinematics){
					Application.LoadLevel(cinematicsName);
				}else{
					Application.LoadLevel("levels");
				}
			}
		}
	}
}
