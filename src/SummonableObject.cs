using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Stone 1, the platform that fills one missing tile. Dash near it takes it back into a free slot
/// while it has times left.
/// </summary>
public class SummonableObject : MonoBehaviour {

	Transform playerFoot;
	private bool onNear;
	private float summonDistance = 0.5f;

	Transform toTrack;
	public float above = 0.95f;
	public Texture tex;
	private Rect rect;
	private Vector3 pos;
	public int times = 5;
	public Texture dot, dots2, dots3, dots4, dots5;

	protected virtual int stone { get { return 1; } }
	protected virtual string marker { get { return "foot"; } }

	void Awake () {
		toTrack = transform;
		above = 1.3f;
		playerFoot = GameObject.FindGameObjectWithTag(marker).transform;
	}

	void Update () {
		Conntrols();
		onNear = (playerFoot.position - transform.position).magnitude < summonDistance;
	}

	void Conntrols()
	{
		if(onNear && times>0 && CrossPlatformInputManager.GetButtonDown("Dash")){
			// Removed only when the controller takes the stone into a slot.
			if(GameObject.FindGameObjectWithTag("Player").GetComponent<ChibiController>().OnPickupStone(stone, times)){
				Destroy(gameObject);
			}
		}
	}

	void OnGUI()
	{
		if(Time.timeScale>0 && times>0){
			pos = toTrack.position;
			pos.y = pos.y + above;
			pos = Camera.main.WorldToScreenPoint(pos);
			pos.y = Screen.height - pos.y;
			// The Dash prompt when near, else the dots for the times left.
			rect.width = onNear ? Screen.width/4f : Screen.width/7.5f;
			rect.height = onNear ? Screen.width/17f : Screen.width/34f;
			rect.x = pos.x - rect.width/2;
			rect.y = pos.y - rect.height/2;
			Texture[] dots = {dot, dots2, dots3, dots4, dots5};
			if(onNear){
				GUI.DrawTexture (rect, tex);
			}else if(times <= 5){
				GUI.DrawTexture (rect, dots[times-1]);
			}
		}
	}
}
