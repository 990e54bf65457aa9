/*
 * Spawns copies of items[0] at random spots: once at start, then every genRate seconds. Each copy
 * is scaled up and lowered the farther back along z it lands.
 */
using UnityEngine;

public class itemControl : MonoBehaviour {

	public GameObject[] items = new GameObject[1];
	public float sized = 1;
	public int itemCount;
	public float positionMulti = -0.35f;
	public GameObject clones;
	public float genRate = 30;
	public float scaleTemp = 1;
	private float itemSizeTemp;
	public float nextFireG = 30;

	public void Start () {
		// Random.Range with ints excludes 2, so each round spawns zero or one item.
		itemCount = Random.Range(0,2);
		for(int i = 0; i < itemCount; i++){
			genItem();
		}
	}

	public void Update () {
		// nextFireG starts at 30, so the first timed spawn comes after 30 seconds of game time.
		if(Time.time > nextFireG){
			nextFireG = Time.time + genRate;
			itemCount = Random.Range(0,2);

			for(int i = 0; i < itemCount; i++){
				genItem();
			}
		}
	}

	public void genItem () {
		clones = (GameObject)Instantiate(items[0], new Vector3(Random.Range(-5.0f, 5.0f),0, Random.Range(1.0f, 6.0f)), Quaternion.identity);

		// Scale grows with z squared. At z = 5 that adds 0.5, giving an x and y scale of 1.4 when
		// sized is 1.
		scaleTemp = clones.transform.localPosition.z * clones.transform.localPosition.z * 0.02f;

		clones.transform.localScale = new Vector3((sized*0.9f) + scaleTemp, clones.transform.localScale.y, clones.transform.localScale.z);
		clones.transform.localScale = new Vector3(clones.transform.localScale.x, (sized*0.9f) + scaleTemp, clones.transform.localScale.z);

		// The copy is lowered by z² × 0.07, so z = 5 gives y = -1.75.
		positionMulti = -(clones.transform.localPosition.z * clones.transform.localPosition.z * 0.35f) * 0.2f;

		clones.transform.localPosition = new Vector3(clones.transform.localPosition.x, positionMulti, clones.transform.localPosition.z);
	}

	/// <summary>
	/// This uses the same scaling and lowering as genItem, but with a narrower spawn area: x from
	/// -1 to 1 and z from 0 to 1.5.
	/// </summary>
	public void genItem2 () {
		clones = (GameObject)Instantiate(items[0], new Vector3(Random.Range(-1.0f, 1.0f),0, Random.Range(0f, 1.5f)), Quaternion.identity);

		scaleTemp = clones.transform.localPosition.z * clones.transform.localPosition.z * 0.02f;

		clones.transform.localScale = new Vector3((sized*0.9f) + scaleTemp, clones.transform.localScale.y, clones.transform.localScale.z);
		clones.transform.localScale = new Vector3(clones.transform.localScale.x, (sized*0.9f) + scaleTemp, clones.transform.localScale.z);

		positionMulti = -(clones.transform.localPosition.z * clones.transform.localPosition.z * 0.35f) * 0.2f;

		clones.transform.localPosition = new Vector3(clones.transform.localPosition.x, positionMulti, clones.transform.localPosition.z);
	}

}
