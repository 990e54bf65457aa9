using UnityEngine;

/// <summary>
/// Holds 22 weapon categories as arrays; a category number 0 to 21 picks the array and an index
/// picks the prefab inside it.
/// </summary>
[System.Serializable]
public class gunControl_group : MonoBehaviour
{
	public Vector3 gunPosition = new Vector3(0,0,0);
	public Vector3 gunPosition_equip = new Vector3(0,0,0);
	public Vector3 gunPosition_recommend = new Vector3(0,0,0);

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

	public Transform gunPanPivot_equip;
	public Transform gunPanPivot_recommend;

	public GameObject clone;
	public GameObject clone_equip;
	
	/// <summary>
	/// value1 is the category, value2 the index, value3 turns the animation on, and value4 0 means
	/// the equipped slot while any other value means the recommended slot.
	/// </summary>
	public virtual void  gunChange_play ( int value1   , int value2   , bool value3   , int value4   )
{
		// Only value4 0 removes the shown models first; any other value keeps the equipped model in
		// the scene beside the recommended one, as clone_equip.
		if (value4 == 0) { Destroy(clone); Destroy(clone_equip); }
		else clone_equip = clone;
				
		// value2 must be below the chosen array's length or this throws IndexOutOfRangeException;
		// a value1 outside 0 to 21 spawns nothing and keeps the old clone. The spawn position here
		// is overwritten below, so only gunPosition_equip or gunPosition_recommend decides where
		// the model ends up.
		if(value1 == 0) clone = (GameObject)Instantiate(gunGroup_0[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 1) clone = (GameObject)Instantiate(gunGroup_1[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 2) clone = (GameObject)Instantiate(gunGroup_2[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 3) clone = (GameObject)Instantiate(gunGroup_3[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 4) clone = (GameObject)Instantiate(gunGroup_4[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 5) clone = (GameObject)Instantiate(gunGroup_5[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 6) clone = (GameObject)Instantiate(gunGroup_6[value2], gunPanPivot_equip.localPosition, Quaternion.identity);	
		else if(value1 == 7) clone = (GameObject)Instantiate(gunGroup_7[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 8) clone = (GameObject)Instantiate(gunGroup_8[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 9) clone = (GameObject)Instantiate(gunGroup_9[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 10) clone = (GameObject)Instantiate(gunGroup_10[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 11) clone = (GameObject)Instantiate(gunGroup_11[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 12) clone = (GameObject)Instantiate(gunGroup_12[value2], gunPanPivot_equip.localPosition, Quaternion.identity);	
		else if(value1 == 13) clone = (GameObject)Instantiate(gunGroup_13[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 14) clone = (GameObject)Instantiate(gunGroup_14[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 15) clone = (GameObject)Instantiate(gunGroup_15[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 16) clone = (GameObject)Instantiate(gunGroup_16[value2], gunPanPivot_equip.localPosition, Quaternion.identity);	
		else if(value1 == 17) clone = (GameObject)Instantiate(gunGroup_17[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 18) clone = (GameObject)Instantiate(gunGroup_18[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 19) clone = (GameObject)Instantiate(gunGroup_19[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 20) clone = (GameObject)Instantiate(gunGroup_20[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		else if(value1 == 21) clone = (GameObject)Instantiate(gunGroup_21[value2], gunPanPivot_equip.localPosition, Quaternion.identity);
		
		// The prefab needs a gunManager_ component or this throws NullReferenceException; false
		// does not switch animOn off, it keeps the prefab's value.
		if(value3) clone.GetComponent<gunManager_>().animOn = true;
		
		if (value4 == 0)
		{
			clone.transform.localPosition = gunPosition_equip;
			// The scale comes fresh from the prefab, so halving never builds up across calls: a
			// prefab scale of 1 becomes 0.5.
			clone.transform.localScale = clone.transform.localScale * 0.5f;
		}
		else
		{
			clone.transform.localPosition = gunPosition_recommend;
			clone.transform.localScale = clone.transform.localScale * 0.5f;
		}
}

/// <summary>
/// Shows a model in the main slot, unscaled. It always removes the previous clone when value1 is 0
/// to 21, and the equipped model kept by gunChange_play.
/// </summary>
public virtual void  gunChange ( int value1   , int value2   , bool value3   ){
		Destroy(clone_equip);
		if(value1 == 0)
		{
			Destroy(clone);
			// The prefab's own position is used only for the spawn; gunPosition replaces it after
			// the branch.
			clone = (GameObject)Instantiate(gunGroup_0[value2], gunGroup_0[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 1) 
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_1[value2], gunGroup_1[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 2)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_2[value2], gunGroup_2[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 3)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_3[value2], gunGroup_3[value2].transform.position, Quaternion.identity);
		}
		
		else if(value1 == 4)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_4[value2], gunGroup_4[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 5)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_5[value2], gunGroup_5[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 6)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_6[value2], gunGroup_6[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 7)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_7[value2], gunGroup_7[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 8)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_8[value2], gunGroup_8[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 9)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_9[value2], gunGroup_9[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 10)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_10[value2], gunGroup_10[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 11)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_11[value2], gunGroup_11[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 12)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_12[value2], gunGroup_12[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 13)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_13[value2], gunGroup_13[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 14)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_14[value2], gunGroup_14[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 15)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_15[value2], gunGroup_15[value2].transform.position, Quaternion.identity);
		}		
		else if(value1 == 16)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_16[value2], gunGroup_16[value2].transform.position, Quaternion.identity);
		}		
		else if(value1 == 17)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_17[value2], gunGroup_17[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 18)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_18[value2], gunGroup_18[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 19)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_19[value2], gunGroup_19[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 20)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_20[value2], gunGroup_20[value2].transform.position, Quaternion.identity);
		}
		else if(value1 == 21)
		{
			Destroy(clone);
			clone = (GameObject)Instantiate(gunGroup_21[value2], gunGroup_21[value2].transform.position, Quaternion.identity);
		}

		// Same rule as the equip path: this needs a gunManager_ on the prefab, and false leaves
		// the prefab's setting as it is.
		if(value3) clone.GetComponent<gunManager_>().animOn = true;
		
		// If value1 matched no branch, this moves the existing clone instead.
		clone.transform.localPosition = gunPosition;
}	

public virtual void  destroyGun (){
	Destroy(clone);
	Destroy(clone_equip);
}

public virtual void Main (){}
}
