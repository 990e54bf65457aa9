/*
 * Plays random cries on a timer whose interval shrinks over time. The number of clips it can
 * choose from grows with the days counter read from the dataManager object.
 */
using UnityEngine;

[System.Serializable]
public class cryControl2 : MonoBehaviour {
	
	public bool crySoundOn = true;
	public bool attackSoundOn;
	
	public AudioClip[] crySounds = new AudioClip[1];
	
	
	public float cryStartSec = 30f;
	public float cryRate = 20f;
	public float cryChance = 30f;
	
	/// <summary>
	/// Counts the leading crySounds entries that may be picked, so the array needs at least this
	/// many clips.
	/// </summary>
	public int soundLength = 2;
	
	private float nextFireE;
	
	private dataControl dataControlS;
	
	public virtual void Awake () {
		dataControlS = (dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
	}
	
	public virtual void Start () {
		// Runs after Awake has cached dataControlS. Days 0 to 29 give 4 clips, 30 to 39 give 5, 40
		// to 59 give 6, and any other value, negative included, gives 7.
		if(dataControlS.days > -1 && dataControlS.days < 6)
			soundLength = 4;
		else if(dataControlS.days > 5 && dataControlS.days < 10)
			soundLength = 4;
		else if(dataControlS.days > 9 && dataControlS.days < 20)
			soundLength = 4;
		else if(dataControlS.days > 19 && dataControlS.days < 30)
			soundLength = 4;
		else if(dataControlS.days > 29 && dataControlS.days < 40)
			soundLength = 5;
		else if(dataControlS.days > 39 && dataControlS.days < 50)
			soundLength = 6;
		else if(dataControlS.days > 49 && dataControlS.days < 60)
			soundLength = 6;
		else if(dataControlS.days > 59 && dataControlS.days < 70)
			soundLength = 7;
		else if(dataControlS.days > 69 && dataControlS.days < 80)
			soundLength = 7;
		else if(dataControlS.days > 79 && dataControlS.days < 90)
			soundLength = 7;
		else if(dataControlS.days > 89 && dataControlS.days < 100)
			soundLength = 7;
		else if(dataControlS.days > 99 && dataControlS.days < 110)
			soundLength = 7;
		else if(dataControlS.days > 109 && dataControlS.days < 120)
			soundLength = 7;
		else
			soundLength = 7;
	}
	
	public virtual void Update () {
		if(crySoundOn){
			// nextFireE starts at 0, so a cry can fire on the first frame once Time.time is
			// positive.
			if (Time.time > nextFireE){
					nextFireE = Time.time + cryRate;		
					// The next interval is drawn between 2 and the current one, after the current
					// one is used, so intervals only shrink toward 2 seconds, e.g. 20, then
					// perhaps 11, then perhaps 6.
					cryRate = Random.Range(2,cryRate);
					if (!(Random.Range (0, 100) <= (100 - cryChance)) ) {
						audio.clip = crySounds[Random.Range(0,soundLength)];
						audio.Play();
					}
			}
		}
	}
}
