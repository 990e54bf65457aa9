/*
 * Every changeRate seconds, shows the next texture from icons on this renderer. It cycles from
 * index 0 to numberLimit - 1 and then wraps.
 */
using UnityEngine;

public class iconOnOff : MonoBehaviour {

	public Texture[] icons = new Texture[1];
	public int number = 0;
	public float changeRate = 0.5f;
	public int numberLimit = 2;
	private float nextChange;

	public void Start () {
	}

	public void Update () {
		if(Time.time > nextChange){
			nextChange = Time.time + changeRate;
			GetComponent<Renderer>().material.mainTexture = icons[number];
			number ++;
			if(number == numberLimit){
				number = 0;
			}
		}
	}

}
