/*
 * Destroys its own GameObject DestroySec seconds after it starts, 0.2 by default.
 */
using UnityEngine;
using System.Collections;

public class killHeadSplatter : MonoBehaviour {

    public float DestroySec = 0.2f;

	public IEnumerator Start () {
        yield return new WaitForSeconds (DestroySec);
        Destroy (this.gameObject);
	}
}
