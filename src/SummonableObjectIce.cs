using UnityEngine;

/// <summary>
/// An ice block; it breaks when the player touches its inner cube.
/// </summary>
public class SummonableObjectIce : MonoBehaviour {

	public void OnInnerTouch()
	{
		Destroy(gameObject);
	}
}
