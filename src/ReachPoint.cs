using UnityEngine;

/// <summary>
/// A tutorial point: the player walking into it reaches its step.
/// </summary>
public class ReachPoint : MonoBehaviour {

	public int step;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// An out of order step leaves the point in the scene.
			if (other.GetComponent<Tutorial>().OnReachPoint(step))
			{
				Destroy(gameObject);
			}
		}
	}
}
