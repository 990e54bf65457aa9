/*
 * Prints each collider that enters this object's trigger to the console.
 */
using UnityEngine;

using System;

[Serializable]
public class trigger_ : MonoBehaviour {
	
	void OnTriggerEnter(Collider other){
		print ("xxdf : "+other);
	}
	
}
