/*
 * Moves this object between y 0 and y 2, pausing three seconds at each end. The player can pick it
 * up with Dash while their foot is within 0.5 units. Update runs Conntrols, then CheckStatus, then
 * Moviment, so a pickup uses the nearness from the previous frame. A successful pickup, as decided
 * by the player's ChibiController, destroys the object.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Vulture : MonoBehaviour {

	Transform playerFoot;
	private bool onNear;

	private enum AIStatus {Down, Up};
	private AIStatus statusVulture;
	Vector3 positionDown, positionUp;
	
	private float summonDistance = 0.5f, speed = 5f, freezeWindowTime=3f;
	private float freezeMoviment;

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
		above = 1.3f;
		playerFoot = GameObject.FindGameObjectWithTag("foot").transform;
		positionDown = new Vector3(transform.position.x,0,transform.position.z);
		positionUp = new Vector3(transform.position.x,2,transform.position.z);

		// The status names the end the object last reached. A foot at about y 0 sets Up, so the
		// object heads down to 0; a foot at 2 sets Down, so it heads up. Any other height leaves
		// the default, Down.
		if(Mathf.Round(playerFoot.position.y)== 0){
			statusVulture = AIStatus.Up;
		}else if(Mathf.Round(playerFoot.position.y)== 2){
			statusVulture = AIStatus.Down;
		}

	}
	
	/// <summary>
	/// Moves both stops to the foot's rounded x and z, so the next trips also drift sideways onto
	/// that column.
	/// </summary>
	public void adjustPosition(){
		positionDown = new Vector3(Mathf.Round(playerFoot.position.x),0,Mathf.Round(playerFoot.position.z));
		positionUp = new Vector3(Mathf.Round(playerFoot.position.x),2,Mathf.Round(playerFoot.position.z));
	}
	
	// Update is called once per frame
	void Update () {
		Conntrols();
		CheckStatus();
		Moviment();
	}
	
	void CheckStatus()
	{
		var dist = (playerFoot.position - transform.position).magnitude;
		
		if(dist < summonDistance)
		{
			onNear = true;
		}else{
			onNear = false;
		}
	}
	
	void Moviment(){
		// freezeMoviment starts at 0, so the first move waits until three seconds of game time
		// have passed. At 5 units per second, a full 2-unit trip takes 0.4 seconds.
		if(Time.time > freezeMoviment + freezeWindowTime){
			if(statusVulture.Equals(AIStatus.Down)){
				transform.position = Vector3.MoveTowards(transform.position, positionUp, speed * Time.deltaTime);
			}
			if(statusVulture.Equals(AIStatus.Up)){
				transform.position = Vector3.MoveTowards(transform.position, positionDown, speed * Time.deltaTime);
			}
			// MoveTowards lands exactly on its target, so these equality checks fire on arrival,
			// flip the status and restart the pause.
			if(transform.position.y == positionUp.y){ statusVulture = AIStatus.Up; freezeMoviment = Time.time; }
			if(transform.position.y == positionDown.y){ statusVulture = AIStatus.Down; freezeMoviment = Time.time; }
		}
	}

	void Conntrols()
	{
		if(onNear && times>0 && CrossPlatformInputManager.GetButtonDown("Dash")){
			if(GameObject.FindGameObjectWithTag("Player").GetComponent<ChibiController>().OnPickupStone(3, times)){
				Destroy(gameObject);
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
