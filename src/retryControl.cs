/*
 * Runs a retry countdown: sec drops by frame time and is shown rounded, and at zero it calls
 * shootControl's dead-pass logic, hides the first retry menu and zeroes the enemy rush count.
 */
using System;
using UnityEngine;

[Serializable]
public class retryControl : MonoBehaviour
{
	public float sec;
	public bool countOn;
	public TextMesh text_sec;
	private shootControl shootControlS;
	private spawn_enemy spawn_enemyS;
	public retryControl()
	{
		this.sec = 6;
	}

	public virtual void Awake()
	{
		// Lookups by name happen once, so Main Camera and pivot_enemyLine must exist at Awake.
		shootControlS = (GameObject.Find("Main Camera").GetComponent(typeof(shootControl))) as shootControl;
		spawn_enemyS = (GameObject.Find("pivot_enemyLine").GetComponent(typeof(spawn_enemy))) as spawn_enemy;
	}

	public virtual void Update()
	{
		if ( !(this.sec <= 0)) {
			this.sec = this.sec - Time.deltaTime;
			// N0 rounds to a whole number, so 5.4 shows 5.
			this.text_sec.text = this.sec.ToString("N0");
		}
		else {
			this.sec = 0;
			this.text_sec.text = this.sec.ToString("N0");
			this.shootControlS.clearLogic_deadPass();
			this.shootControlS.menu_retry[0].SetActive(false);
			this.spawn_enemyS.rushCount = 0;
		}
	}

	public virtual void Main()
	{
	}
}
