/*
 * Forwards a player's trigger entry to the SummonableObjectIce on a parent object.
 */
using UnityEngine;

public class InnerCube : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GetComponentInParent<SummonableObjectIce>().OnInnerTouch();
        }
    }
}
