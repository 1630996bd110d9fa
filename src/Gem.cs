using UnityEngine;

/// <summary>
/// Each gem opens one more stone slot.
/// </summary>
public class Gem : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			if (other.GetComponent<ChibiVars>().OnPickupGem())
			{
				Destroy(gameObject);
			}
		}
	}
}
