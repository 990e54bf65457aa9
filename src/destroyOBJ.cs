/*
 * Removes its own GameObject after destroySec seconds, or after a random time between randomSec.x
 * and randomSec.y when randomDestroy is set.
 */
using UnityEngine;

[System.Serializable]
public class destroyOBJ : MonoBehaviour
{
	public bool randomDestroy = false;
	public float destroySec = 1;
	public Vector2 randomSec = new Vector2(1,1.5f);
	
	public virtual void Start ()
{
		if(randomDestroy) Destroy(this.gameObject, Random.Range(randomSec.x, randomSec.y));
		else Destroy(this.gameObject, destroySec);		
}
	
public virtual void Main (){}
}
