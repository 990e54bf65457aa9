/*
 * Spawns weapon models from 22 Inspector-filled prefab arrays and places them at fixed positions,
 * with the weapon number picking the array and the tier picking the element. gunChange_play fills
 * one of two display spots at half the prefab's scale. gunChange puts a single model at
 * gunPosition at the prefab's own scale. destroyGun clears both spots. All three work through the
 * shared clone and clone_equip fields, so each call acts on whatever the previous call left in
 * them, and a call sequence decides which models are visible together.
 */
using UnityEngine;

[System.Serializable]
public class gunControl_group : MonoBehaviour
{
	/// <summary>
	/// gunChange moves its model here; Instantiate gives the model no parent, so this local
	/// position is also its world position.
	/// </summary>
	public Vector3 gunPosition = new Vector3(0,0,0);
	/// <summary>
	/// gunChange_play puts the model here when slot is 0.
	/// </summary>
	public Vector3 gunPosition_equip = new Vector3(0,0,0);
	/// <summary>
	/// gunChange_play puts the model here for any slot value other than 0.
	/// </summary>
	public Vector3 gunPosition_recommend = new Vector3(0,0,0);

	/// <summary>
	/// A weapon value of N selects gunGroup_N, and tier indexes into it; each array starts with one
	/// element, so only tier 0 works unless the Inspector makes the array longer.
	/// </summary>
	public GameObject[] gunGroup_0 = new GameObject[1];
	public GameObject[] gunGroup_1 = new GameObject[1];
	public GameObject[] gunGroup_2 = new GameObject[1];
	public GameObject[] gunGroup_3 = new GameObject[1];
	public GameObject[] gunGroup_4 = new GameObject[1];
	public GameObject[] gunGroup_5 = new GameObject[1];
	public GameObject[] gunGroup_6 = new GameObject[1];
	public GameObject[] gunGroup_7 = new GameObject[1];
	public GameObject[] gunGroup_8 = new GameObject[1];
	public GameObject[] gunGroup_9 = new GameObject[1];
	public GameObject[] gunGroup_10 = new GameObject[1];
	public GameObject[] gunGroup_11 = new GameObject[1];
	public GameObject[] gunGroup_12 = new GameObject[1];
	public GameObject[] gunGroup_13 = new GameObject[1];
	public GameObject[] gunGroup_14 = new GameObject[1];
	public GameObject[] gunGroup_15 = new GameObject[1];
	public GameObject[] gunGroup_16 = new GameObject[1];
	public GameObject[] gunGroup_17 = new GameObject[1];
	public GameObject[] gunGroup_18 = new GameObject[1];
	public GameObject[] gunGroup_19 = new GameObject[1];
	public GameObject[] gunGroup_20 = new GameObject[1];
	public GameObject[] gunGroup_21 = new GameObject[1];

	/// <summary>
	/// gunChange_play reads only this pivot's localPosition; if it is unassigned, the call throws
	/// once weapon matches a branch, which with slot 0 is after the old models were already
	/// destroyed.
	/// </summary>
	public Transform gunPanPivot_equip;
	public Transform gunPanPivot_recommend;

	/// <summary>
	/// Latest model spawned by either swap method; destroying it leaves the reference here, and
	/// Unity's == then reports it as null.
	/// </summary>
	public GameObject clone;
	/// <summary>
	/// gunChange_play keeps a model here beside the new recommended one; slot 0 calls, gunChange
	/// and destroyGun all destroy it.
	/// </summary>
	public GameObject clone_equip;
	
	/// <summary>
	/// weapon is the category, tier the index, animate turns the animation on, and slot 0 means
	/// the equipped slot while any other value means the recommended slot.
	/// </summary>
	public virtual void  gunChange_play (int weapon, int tier, bool animate, int slot)
{
		// Only slot 0 removes the shown models first; any other value keeps the equipped model in
		// the scene beside the recommended one, as clone_equip.
		if (slot == 0) { Destroy(clone); Destroy(clone_equip); }
		else clone_equip = clone;
				
		// tier must be below the chosen array's length or this throws IndexOutOfRangeException;
		// a weapon outside 0 to 21 spawns nothing and keeps the old clone. The spawn position here
		// is overwritten below, so only gunPosition_equip or gunPosition_recommend decides where
		// the model ends up.
		if(weapon == 0) clone = (GameObject)Instantiate(gunGroup_0[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 1) clone = (GameObject)Instantiate(gunGroup_1[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 2) clone = (GameObject)Instantiate(gunGroup_2[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 3) clone = (GameObject)Instantiate(gunGroup_3[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 4) clone = (GameObject)Instantiate(gunGroup_4[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 5) clone = (GameObject)Instantiate(gunGroup_5[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 6) clone = (GameObject)Instantiate(gunGroup_6[tier], gunPanPivot_equip.localPosition, Quaternion.identity);	
		else if(weapon == 7) clone = (GameObject)Instantiate(gunGroup_7[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 8) clone = (GameObject)Instantiate(gunGroup_8[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 9) clone = (GameObject)Instantiate(gunGroup_9[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 10) clone = (GameObject)Instantiate(gunGroup_10[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 11) clone = (GameObject)Instantiate(gunGroup_11[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 12) clone = (GameObject)Instantiate(gunGroup_12[tier], gunPanPivot_equip.localPosition, Quaternion.identity);	
		else if(weapon == 13) clone = (GameObject)Instantiate(gunGroup_13[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 14) clone = (GameObject)Instantiate(gunGroup_14[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 15) clone = (GameObject)Instantiate(gunGroup_15[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 16) clone = (GameObject)Instantiate(gunGroup_16[tier], gunPanPivot_equip.localPosition, Quaternion.identity);	
		else if(weapon == 17) clone = (GameObject)Instantiate(gunGroup_17[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 18) clone = (GameObject)Instantiate(gunGroup_18[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 19) clone = (GameObject)Instantiate(gunGroup_19[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 20) clone = (GameObject)Instantiate(gunGroup_20[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(weapon == 21) clone = (GameObject)Instantiate(gunGroup_21[tier], gunPanPivot_equip.localPosition, Quaternion.identity);
		
		// When animate is false, animOn keeps the value saved on the prefab and is not cleared; a
		// prefab without gunManager_ makes GetComponent return null, so this line throws.
		if(animate) clone.GetComponent<gunManager_>().animOn = true;
		
		if (slot == 0)
		{
			// For example, gunChange_play(3, 0, false, 0) removes both models, spawns
			// gunGroup_3[0], and leaves it at gunPosition_equip.
			clone.transform.localPosition = gunPosition_equip;
			// Halves the prefab's own scale, so a prefab at (2,2,2) shows at (1,1,1); because
			// clone is newly spawned on each call, the halving does not build up.
			clone.transform.localScale = clone.transform.localScale * 0.5f;
		}
		else
		{
			// For example, a call with slot 1 after a slot 0 call leaves two models: the earlier
			// one stays at gunPosition_equip as clone_equip, and the new one goes here.
			clone.transform.localPosition = gunPosition_recommend;
			clone.transform.localScale = clone.transform.localScale * 0.5f;
		}
}

/// <summary>
/// Shows a model in the main slot, unscaled. It always removes the previous clone when weapon is 0
/// to 21, and the equipped model kept by gunChange_play.
/// </summary>
public virtual void  gunChange (int weapon, int tier, bool animate){
		// This runs before the weapon check, so the model kept by gunChange_play goes away even
		// when weapon matches no branch.
		Destroy(clone_equip);
		if(weapon == 0)
		{
			Destroy(clone);
			// The spawn point is the prefab asset's own position, but the final gunPosition
			// assignment replaces it; every branch below works the same way.
			clone = (GameObject)Instantiate(gunGroup_0[tier], gunGroup_0[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 1) 
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_1[tier], gunGroup_1[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 2)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_2[tier], gunGroup_2[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 3)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_3[tier], gunGroup_3[tier].transform.position, Quaternion.identity);
		}
		
		else if(weapon == 4)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_4[tier], gunGroup_4[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 5)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_5[tier], gunGroup_5[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 6)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_6[tier], gunGroup_6[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 7)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_7[tier], gunGroup_7[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 8)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_8[tier], gunGroup_8[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 9)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_9[tier], gunGroup_9[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 10)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_10[tier], gunGroup_10[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 11)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_11[tier], gunGroup_11[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 12)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_12[tier], gunGroup_12[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 13)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_13[tier], gunGroup_13[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 14)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_14[tier], gunGroup_14[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 15)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_15[tier], gunGroup_15[tier].transform.position, Quaternion.identity);
		}		
		else if(weapon == 16)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_16[tier], gunGroup_16[tier].transform.position, Quaternion.identity);
		}		
		else if(weapon == 17)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_17[tier], gunGroup_17[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 18)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_18[tier], gunGroup_18[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 19)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_19[tier], gunGroup_19[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 20)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_20[tier], gunGroup_20[tier].transform.position, Quaternion.identity);
		}
		else if(weapon == 21)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_21[tier], gunGroup_21[tier].transform.position, Quaternion.identity);
		}

		// If weapon matched no branch and clone was already destroyed or never set, this line
		// throws, and so does the position line after it.
		if(animate) clone.GetComponent<gunManager_>().animOn = true;
		
		// If weapon matched no branch, this moves the existing clone instead.
		clone.transform.localPosition = gunPosition;
}	

/// <summary>
/// Destroy takes effect at the end of the frame, so both models stay visible until then, even
/// though this call returns at once.
/// </summary>
public virtual void  destroyGun (){
	Destroy(clone);
	Destroy(clone_equip);
}

public virtual void Main (){}
}
