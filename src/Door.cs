/*
 * Opens only once, by turning to 90 degrees about Y, when a player holding a key enters; that key
 * is spent.
 */
using UnityEngine;

public class Door : MonoBehaviour {

	bool closed = true;

	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player" && other.GetComponent<ChibiVars>().keys > 0 && closed == true){
			closed = false;
			other.GetComponent<ChibiVars>().keys --;
			transform.eulerAngles = new Vector3(0, 90, 0);
		}
	}

}
