/*
 * Models a destructible gas tank. Each hit subtracts health, and a hit that arrives once health is
 * already zero or below destroys the tank and spawns a blast. The blast is scaled by depth and
 * passed to shootControl on the Main Camera for area damage.
 */
using UnityEngine;

[System.Serializable]
public class gasTankControl : MonoBehaviour
{
	public float health = 5 ;
	public GameObject bomb ;

	public void healthUpdate(float damage)
	{
		// With 5 health and 1 damage per hit, hits one to five bring health to 0 and the sixth hit
		// explodes.
		if(!(health <=0))
		{
			health -= damage ;
			return ;
		}
		else
		{

			Destroy(gameObject);
			bomb_ ();
		}
	}

	public void bomb_()
	{
		GameObject blast = (GameObject) Instantiate(bomb, new Vector3(transform.position.x,transform.position.y + 2,transform.position.z + 0.5f) , bomb.transform.rotation);
	
		// The size grows with depth: z 10 gives 3, clamped to 0.5–5. It scales the blast's x and y
		// and is passed to blastDamage.
		float blastSize  = Mathf.Clamp(transform.position.z * 0.3f, 0.5f, 5.0f);

		float scaleXTemp = (blast).transform.localScale.x * blastSize;
		Vector3 scaleX   = blast.transform.localScale;
		scaleX.x         = scaleXTemp;
		blast.transform.localScale = scaleX;
		
		float scaleYTemp = (blast).transform.localScale.y * blastSize;
		Vector3 scaleY   = blast.transform.localScale;
		scaleY.y         = scaleYTemp;
		blast.transform.localScale = scaleY;
		shootControl shootControlS = (shootControl)GameObject.Find("Main Camera").GetComponent(typeof(shootControl));
		shootControlS.blastDamage(blast.transform.position, blastSize, shootControlS.gasTankPower);
	}


}
