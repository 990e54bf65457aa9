/*
 * Plays random cries on a timer, and death and attack sounds on request, through the object's
 * AudioSource.
 */
using UnityEngine;

[System.Serializable]
public class cryControl : MonoBehaviour {
	
	public bool alwaysSoundOn;
	public bool attackSoundOn;
	
	public AudioClip[] crySounds = new AudioClip[1];
	public AudioClip[] deathSounds = new AudioClip[1];
	public AudioClip attackSounds;
	
	
	public float cryStartSec = 30f;
	public float cryRate = 20f;
	public float cryChance = 30f;

	
	private float nextFireE;
	
	
	public virtual void Start () {
		// Delays the first cry by a random 0 to cryStartSec seconds.
		nextFireE = Random.Range(0,cryStartSec);
	}
	
	public virtual void Update () {
		if(alwaysSoundOn){
			if (Time.time > nextFireE){
					nextFireE = Time.time + cryRate;		
					// Integer Random.Range gives 0 to 99, so with cryChance 30 only 71 to 99 pass,
					// a 29 percent chance per interval.
					if (!(Random.Range (0, 100) <= (100 - cryChance)) ) {
						audio.clip = crySounds[Random.Range(0,crySounds.Length)];
						audio.Play();
					}
			}
		}
	}
	
	public virtual void deathSound(){
		// Only 6 to 9 pass, so a death sound plays 4 times in 10.
		if(Random.Range(0,10) > 5){
			audio.clip = deathSounds[Random.Range(0,deathSounds.Length)];
			audio.Play();
		}
	}
	
	public virtual void attackSound(){
		if(attackSounds){
			audio.clip = attackSounds;
			audio.Play();
		}
	}
}
