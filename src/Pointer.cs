using UnityEngine;

/// <summary>
/// The tutorial's pointer, shown over the place of the current step.
/// </summary>
public class Pointer : MonoBehaviour {

	public void OnChangeLocation(Vector3 location){
		transform.position = location;
	}
}
