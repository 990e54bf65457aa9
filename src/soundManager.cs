/*
 * Plays voice clips with a given chance and only when the source is idle. Start, kill and reload
 * clips are chosen at random and use the object's own AudioSource; the ouch sound uses a separate
 * source. Callers invoke damage_sound, killEnemyPass and reloadSound on game events, while
 * startSound_ runs once at Start.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class soundManager : MonoBehaviour
{
	public AudioSource sound_ouch;
	public AudioSource sound_enemyDown;

	public AudioClip[] sound_start = new AudioClip[1];
	public AudioClip[] sound_killEnemy = new AudioClip[1];
	public AudioClip[] sound_reload = new AudioClip[1];

	public int randVar;


	public virtual void Start () {
		startSound_();
	}

	//........................ damage..........................
	public virtual void damage_sound(){
		// Range(0,100) returns 0 to 99, so a value above 70 occurs for 29 of the 100 outcomes.
		if (!sound_ouch.audio.isPlaying && Random.Range(0,100)>70) sound_ouch.Play();
	}

	//........................ startSound..........................
	public virtual void startSound_(){
		if (!this.audio.isPlaying && Random.Range(0,100)>50){
			// The int overload excludes the maximum, so each index drawn is valid for a non-empty
			// array.
			randVar = Random.Range(0,sound_start.Length);
			this.audio.clip = sound_start[randVar];
			this.audio.Play();
		}

	}


	//........................ killEnemy..........................
	public virtual void killEnemyPass () {
		StartCoroutine(killEnemy());
	}

	public virtual IEnumerator killEnemy () {
		if (!this.audio.isPlaying && Random.Range(0,100)>90){
			randVar = Random.Range(0,sound_killEnemy.Length);
			this.audio.clip = sound_killEnemy[randVar];

			// isPlaying was checked before this 0.2 s wait, not after it.
			yield return new WaitForSeconds(0.2f);
			this.audio.Play();
		}
	}


	//........................ reload..........................
	public virtual void reloadSound(){
		if (!this.audio.isPlaying && Random.Range(0,100)>80){
			randVar = Random.Range(0,sound_reload.Length);
			this.audio.clip = sound_reload[randVar];
			this.audio.Play();
		}
	}
}
