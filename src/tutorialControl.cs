/*
 * Component whose Start and Update are empty, so it does nothing.
 */
using UnityEngine;

using System;

[Serializable]
public class tutorialControl : MonoBehaviour {
	

	void Start(){
		
		
	}

	void Update(){

	}
	



}
