using UnityEngine;

/// <summary>
/// Locks the screen to landscape-left when its scene starts.
/// </summary>
public class ConfigMobile : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
