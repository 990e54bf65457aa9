using UnityEngine;

/// <summary>
/// Holds one GameObject reference set in the Inspector, with no behaviour.
/// </summary>
public class gunGroupSet : MonoBehaviour {

	public GameObject gunPan;
}
