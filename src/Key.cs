/*
 * Removes this key when the player enters its trigger, but only if OnPickupKey returns true.
 */
using UnityEngine;

public class Key : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (other.GetComponent<ChibiVars>().OnPickupKey())
            {
                Destroy(gameObject);
            }

        }
    }
}
