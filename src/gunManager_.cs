/*
 * Holds only the animOn flag that gunControl_group sets on spawned models.
 */
using UnityEngine;

[System.Serializable]
public class gunManager_ : MonoBehaviour
{
	public bool animOn = true;
	
	public virtual void Main (){}
}
