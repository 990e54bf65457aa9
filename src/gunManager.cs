/*
 * An empty component with no fields or methods, adding no behaviour.
 */
using UnityEngine;

public class gunManager : MonoBehaviour {
}
