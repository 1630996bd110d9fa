/*
 * Destroys the crystal when the player touches it and ChibiVars accepts the pickup, first playing
 * a sound on the player's AudioSource if sound is 1.
 */
using UnityEngine;

public class Crystal : MonoBehaviour {

	public AudioClip pickupCoinSound;
	AudioSource audio;

	// Use this for initialization
	void Start () {
		audio = GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player"){
			if(other.GetComponent<ChibiVars>().OnPickupCrystal()){
				if(other.GetComponent<ChibiVars>().sound == 1){audio.PlayOneShot(pickupCoinSound, 0.3F); }
				Destroy(this.gameObject);
			}
		}
	}
}
