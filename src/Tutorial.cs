/*
 * Runs a fixed tutorial sequence. A step counter starts at 2 and advances one at a time to 6 as
 * OnReachPoint is called with the next number. Each advance moves the tagged pointer object to the
 * next goal. OnGUI shows the hint for the current step while time is running and the main camera's
 * onView flag is off.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Tutorial : MonoBehaviour {

	private int step;
	public Texture t_levels_stats;
	float h10;
	// Use this for initialization
	void Start () {
		h10 = Screen.height/10;
		step = 2;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Returns true only when s is exactly one more than the current step, from 3 to 6. Repeated,
	/// skipped or unknown numbers return false and change nothing. For example, with step at 3, a
	/// call with 5 is refused, while a call with 4 sets step to 4 and moves the pointer to
	/// (5,1.5,0).
	/// </summary>
	public bool OnReachPoint(int s){
		switch(s){
			case 3:
				if(step==2){
					step = s;
					GameObject.FindGameObjectWithTag("pointer").GetComponent<Pointer>().OnChangeLocation(new Vector3(3,1,0));
					return true;
				}else{
					return false;
				}
			case 4:
				if(step==3){
					step = s;
					GameObject.FindGameObjectWithTag("pointer").GetComponent<Pointer>().OnChangeLocation(new Vector3(5,1.5f,0));
					return true;
				}else{
					return false;
				}
			case 5:
				if(step==4){
					step = s;
					GameObject.FindGameObjectWithTag("pointer").GetComponent<Pointer>().OnChangeLocation(new Vector3(9,1.5f,0));
					return true;
				}else{
					return false;
				}
			case 6:
				if(step==5){
					step=s;
					// The last step sends the pointer 1000 units up, far above the level.
					GameObject.FindGameObjectWithTag("pointer").GetComponent<Pointer>().OnChangeLocation(new Vector3(-1,1000,-2));
					return true;
				}else{
					return false;
				}
			default:
				return false;
		}
	}
	
	void OnGUI()
	{
		GUI.skin.label.fontSize = Screen.height/100*5;
		GUI.skin.box.fontSize = Screen.height/100*5;
		GUI.skin.button.fontSize =Screen.height/100*4;

		GUI.skin.verticalScrollbar.fixedWidth = Screen.width/100*5;
		GUI.skin.verticalScrollbarThumb.fixedWidth = Screen.width/100*5;
		// No hint is drawn while the camera's onView flag is set or the game is paused.
		if(!GameObject.FindGameObjectWithTag("MainCamera").GetComponent<FreeLookCameraMobile>().onView){
			if(Time.timeScale>0){
				if(step==2){
					// The backing image for step 2 is 2.3 tenths tall instead of 1.3, to fit the
					// extra label line under the box.
					GUI.DrawTexture(new Rect(Screen.width/2-h10*3.4f,h10*1.5f,h10*6.8f,h10*2.3f),t_levels_stats,ScaleMode.StretchToFill,true);
					GUI.backgroundColor=Color.clear;
					GUI.Box(new Rect(Screen.width/2-h10*3.4f,h10*1.8f,h10*6.8f,h10*1.6f), "First, take the stone.");
					GUI.Label(new Rect(Screen.width/2-h10*3.4f,h10*2.4f,h10*6.8f,h10),"(The circles are times left to place the stone)");
				}
				if(step==3){
					GUI.DrawTexture(new Rect(Screen.width/2-h10*3.4f,h10*1.5f,h10*6.8f,h10*1.3f),t_levels_stats,ScaleMode.StretchToFill,true);
					GUI.backgroundColor=Color.clear;
					GUI.Box(new Rect(Screen.width/2-h10*3.4f,h10*1.8f,h10*6.8f,h10), "Place the stone, to pass.");
				}
				if(step==4){
					GUI.DrawTexture(new Rect(Screen.width/2-h10*3.4f,h10*1.5f,h10*6.8f,h10*1.3f),t_levels_stats,ScaleMode.StretchToFill,true);
					GUI.backgroundColor=Color.clear;
					GUI.Box(new Rect(Screen.width/2-h10*3.4f,h10*1.8f,h10*6.8f,h10), "Take de Coin!");
				}
				if(step==5){
					GUI.DrawTexture(new Rect(Screen.width/2-h10*3.4f,h10*1.5f,h10*6.8f,h10*1.3f),t_levels_stats,ScaleMode.StretchToFill,true);
					GUI.backgroundColor=Color.clear;
					GUI.Box(new Rect(Screen.width/2-h10*3.4f,h10*1.8f,h10*6.8f,h10*1), "Reach the dock.");
				}
				if(step==6){
					GUI.DrawTexture(new Rect(Screen.width/2-h10*3.4f,h10*1.5f,h10*6.8f,h10*1.3f),t_levels_stats,ScaleMode.StretchToFill,true);
					GUI.backgroundColor=Color.clear;
					GUI.Box(new Rect(Screen.width/2-h10*3.4f,h10*1.8f,h10*6.8f,h10), "Good! Go to another level.");
				}
			}
		}
	}
}
