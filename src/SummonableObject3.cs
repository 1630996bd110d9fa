using UnityEngine;

/// <summary>
/// Stone 2, the snake that fills the two tiles ahead; measured from the foot3 marker.
/// </summary>
public class SummonableObject3 : SummonableObject {

	protected override int stone { get { return 2; } }
	protected override string marker { get { return "foot3"; } }
}
