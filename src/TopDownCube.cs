/*
 * Lets the player shift this block one unit up or down with the Dash button while standing next to
 * it, a limited number of times. Each frame, Conntrols acts on the nearness that CheckStatus found
 * on the previous frame. OnGUI then draws either a prompt or a count of remaining uses above the
 * block.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class TopDownCube : MonoBehaviour {

	Transform playerFoot, playerFront;
	private bool onNear;
	
	private float summonDistance = 0.5f;

	Transform toTrack;
	public float above = 0.95f;
	public Texture tex;
	private Rect rect;
	private Vector3 pos;
	public int times = 5;
	public Texture dot, dots2, dots3, dots4, dots5;
	
	// Use this for initialization
	void Awake () {
		toTrack = transform;
		// This overrides any inspector value, so the marker always sits 1.3 units above the block.
		above = 1.3f;
		playerFoot = GameObject.FindGameObjectWithTag("foot").transform;
		playerFront = GameObject.FindGameObjectWithTag("front").transform;
	}
	
	// Update is called once per frame
	void Update () {
		Conntrols();
		CheckStatus();
	}
	
	void CheckStatus()
	{
		var dist = (playerFoot.position - transform.position).magnitude;
		var dist2 = (playerFront.position - transform.position).magnitude;
		
		// Either the foot or the front marker within 0.5 units counts as near.
		if(dist < summonDistance || dist2 < summonDistance)
		{
			onNear = true;
		}else{
			onNear = false;
		}
	}

	void Conntrols()
	{
		if(onNear && times>0 && CrossPlatformInputManager.GetButtonDown("Dash")){
			var dist = (playerFoot.position - transform.position).magnitude;
			var dist2 = (playerFront.position - transform.position).magnitude;
			times-=1;
		
			// When both markers are in range, the foot check wins: near the foot the block rises,
			// and otherwise it sinks near the front.
			if(dist < summonDistance){
				transform.position = new Vector3(transform.position.x, transform.position.y+1, transform.position.z);
			}else
			if(dist2 < summonDistance){
				transform.position = new Vector3(transform.position.x, transform.position.y-1, transform.position.z);
			}
		}
	}

	void OnGUI()
	{
		if(Time.timeScale>0){
			if(times>0){
				if(onNear)
				{
					pos = toTrack.position;
					pos.y = pos.y + above;
					pos = Camera.main.WorldToScreenPoint(pos);
					// WorldToScreenPoint measures y from the bottom of the screen, while GUI
					// measures it from the top, so y is flipped.
					pos.y=Screen.height - pos.y;
					rect.width = Screen.width/4f;
					rect.height = Screen.width/17f;
					rect.x = pos.x - rect.width/2;
					rect.y = pos.y - rect.height/2;

					GUI.DrawTexture (rect, tex);
				}else{
					pos = toTrack.position;
					pos.y = pos.y + above;
					pos = Camera.main.WorldToScreenPoint(pos);
					pos.y=Screen.height - pos.y;
					rect.width = Screen.width/7.5f;
					rect.height = Screen.width/34f;
					rect.x = pos.x - rect.width/2;
					rect.y = pos.y - rect.height/2;
					// Only counts from 1 to 5 have a texture, so a larger count draws nothing.
					switch(times){
						case 1: GUI.DrawTexture (rect, dot); break;
						case 2: GUI.DrawTexture (rect, dots2); break;
						case 3: GUI.DrawTexture (rect, dots3); break;
						case 4: GUI.DrawTexture (rect, dots4); break;
						case 5: GUI.DrawTexture (rect, dots5); break;
					}
					
				}
			}
		}
	}
}
