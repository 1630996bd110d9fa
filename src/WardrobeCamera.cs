/*
 * Each frame, eases the camera toward a point 0.2 above and 1.8 toward negative z from the object
 * tagged warref, turns it to face that object, and fixes the field of view at 60.
 */
using UnityEngine;

public class WardrobeCamera : MonoBehaviour {

	private Vector3 cameraTarget;
	private Transform target;
	
	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag("warref").transform;
	}
	
	// Update is called once per frame
	void Update () {
		Camera.main.fieldOfView= 60;

		cameraTarget= new Vector3(target.position.x, target.position.y+0.2f ,target.position.z-1.8f);
		transform.position = Vector3.Lerp( transform.position, cameraTarget, Time.deltaTime * 8 );
			
		Quaternion lookat = Quaternion.LookRotation( target.position - transform.position );
		transform.rotation = Quaternion.Slerp( transform.rotation, lookat, Time.deltaTime * 5);
	}
}
