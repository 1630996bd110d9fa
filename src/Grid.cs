/*
 * Shows this object's renderer only while the player's ChibiVars grid value is nonzero, checked
 * every frame.
 */
using UnityEngine;

public class Grid : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        if (GameObject.FindGameObjectWithTag("Player").GetComponent<ChibiVars>().grid == 0)
        {
            GetComponent<Renderer>().enabled = false;
        }
        else
        {
            GetComponent<Renderer>().enabled = true;
        }
	}
}
