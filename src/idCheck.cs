/*
 * Reads the device identifier, shows it in textId and compares a derived code with one stored in
 * PlayerPrefs, quitting the application if they differ. Start then reveals button_allFunction only
 * when the device identifier appears in ids.
 */
using UnityEngine;

public class idCheck : MonoBehaviour {

	public string[] ids = new string[1];
	public string id;
	public string jointID;
	public string prefsID;

	public GameObject button_allFunction;
	public GameObject popUp_allFunction;

	public TextMesh textId;

	public void Awake () {
		// A missing flag is created as 0, so the check in Start passes and allFunction runs unless
		// the stored value is negative.
		if (!PlayerPrefs.HasKey("fjjr__94ir89_9ir133")) {
        	PlayerPrefs.SetInt("fjjr__94ir89_9ir133", 0);
    	}

		identifireSave();
	}

	public void Start () {
		button_allFunction.SetActive(false);
		popUp_allFunction.SetActive(false);

		if(PlayerPrefs.GetInt("fjjr__94ir89_9ir133") > -1){
			allFunction ();
		}
	}

	public void allFunction () {
		for(int idx = 0; idx < ids.Length; idx++){
			if(ids[idx] == id){
				button_allFunction.SetActive(true);
			}
		}
	}

	public void identifireSave () {
		id = SystemInfo.deviceUniqueIdentifier;
		textId.text = id;

		// On first run there is no stored code, so the derived code is saved. On later runs, a
		// differing code ends the application.
		if(PlayerPrefs.HasKey("9i4idj_ididi_3847djd883ue")){
			prefsID = PlayerPrefs.GetString("9i4idj_ididi_3847djd883ue");

			IDJoint();

			if(jointID == prefsID){
				//처리없음
			}else{
				print("different ID Quit!!!!!!!!!");
				Application.Quit();
			}
		}else{
			IDJoint();
			PlayerPrefs.SetString("9i4idj_ididi_3847djd883ue", jointID);
		}
	}

	public void IDJoint () {
		// This keeps characters at indexes 0–2 and the last two indexes. For a 10-character id,
		// those are 0, 1, 2, 8 and 9. Each kept character is passed through encrypt and appended
		// to jointID.
		for(int idx = 0; idx < id.Length; idx++){
			if(idx < 3){
				jointID += encrypt(id.Substring(idx, 1));
			}else if(idx > (id.Length-3)){
				jointID += encrypt(id.Substring(idx, 1));
			}
		}
	}

	/// <summary>
	/// Substitutes the digits 1 to 9 with the characters listed and returns any other character
	/// unchanged.
	/// </summary>
	public string encrypt (string value1) {
		string valueResult;

		if (value1 == "1"){
			valueResult = "t";
		}else if(value1 == "2"){
			valueResult = "8";
		}else if(value1 == "3"){
			valueResult = "1";
		}else if(value1 == "4"){
			valueResult = "#";
		}else if(value1 == "5"){
			valueResult = "!";
		}else if(value1 == "6"){
			valueResult = "5";
		}else if(value1 == "7"){
			valueResult = "*";
		}else if(value1 == "8"){
			valueResult = "3";
		}else if(value1 == "9"){
			valueResult = "-";
		}else{
			valueResult = value1;
		}

		return valueResult;
	}

}
