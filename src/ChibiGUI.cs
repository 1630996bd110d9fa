/*
 * Draws the crystal counter at the top left and the key counter at the top right, reading the
 * counts from the sibling ChibiVars. Both are hidden while the player's ChibiController is paused
 * or the main camera's onView is true.
 */
using UnityEngine;

public class ChibiGUI : MonoBehaviour
{
	ChibiVars vars;
	public bool onView;

	/// <summary>
	/// Awake reads the screen height once, so layout does not follow later resolution changes.
	/// </summary>
	float h10;
	public Texture crystal;
	public Texture key;
	public Texture t_mold;
	
	public GUISkin customSkin;
	
	void Awake ()
	{
		h10 = Screen.height / 10;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// vars is fetched again every frame, so it stays null until the first Update has run.
		vars = GetComponent<ChibiVars>();
	}
	
	void OnGUI()
	{
		GUI.skin.label.fontSize = Screen.height / 100 * 5;
		GUI.skin.box.fontSize = Screen.height / 100 * 5;
		GUI.skin.button.fontSize = Screen.height / 100 * 4;
		GUI.skin.verticalScrollbar.fixedWidth = Screen.width / 100 * 5;
		GUI.skin.verticalScrollbarThumb.fixedWidth = Screen.width / 100 * 5;

		if(GameObject.FindGameObjectWithTag("Player").GetComponent<ChibiController>().onPause == false && GameObject.FindGameObjectWithTag("MainCamera").GetComponent<FreeLookCameraMobile>().onView == false)
		{
			//crystals
			GUI.DrawTexture(new Rect(((h10 * 0.3f)), (h10 * 0.3f), h10 * 2.1f, h10), t_mold, ScaleMode.StretchToFill, true);
			GUI.DrawTexture(new Rect(((h10 * 0.3f)), (h10 * 0.3f), h10, h10), crystal, ScaleMode.StretchToFill, true);
			GUI.Label(new Rect(((h10 * 0.85f)), (h10 * 0.3f), h10 * 1.7f, h10), "X " + vars.crystals);
			
			//keys
			GUI.DrawTexture(new Rect(Screen.width - ((h10 * 0.3f) + (h10 * 2.1f)), (h10 * 0.3f), h10 * 2.1f, h10), t_mold, ScaleMode.StretchToFill, true);
			GUI.DrawTexture(new Rect(Screen.width - ((h10 * 0.3f) + (h10 * 2.1f)), (h10 * 0.3f), h10, h10), key, ScaleMode.StretchToFill, true);
			// The count label is 1.7 h10 wide and ends at the screen edge, running past the frame,
			// which ends 0.3 h10 in.
			GUI.Label(new Rect(Screen.width - ((h10 * 1.7f)), (h10 * 0.3f), h10 * 1.7f, h10), "X " + vars.keys);
		}
	}
}
