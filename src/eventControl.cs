/*
 * Drives an enemy's sprite: it fades the enemy in, plays its animations, moves it during jumps,
 * and runs timed special abilities. It acts on the parent object's enemyControl and
 * CapsuleCollider. Awake caches those and the scene's health bar and sound manager, and Start
 * picks the walk animation and its speeds. Each Update advances the fade and any jump in progress,
 * then rolls for a character-specific ability on a timer. Most gameplay effects fire from sprite
 * frame events in OnSpriteFrameStart, so they depend on the event strings placed in the
 * animations: damage, projectile spawns, rushes, collider resizing and destruction.
 */
using UnityEngine;
using System.Collections;
using SpriteFactory;

[System.Serializable]
public class eventControl : MonoBehaviour
{
	/// <summary>
	/// Selects the ability branch that Update uses; choose_.none turns special abilities off
	/// entirely.
	/// </summary>
	public choose_ characters ;

	public AudioSource sound_attack ;
	public AudioSource sound_dead ;
	/// <summary>
	/// Only sounds[0] is used: it plays when a rush actually starts in event_rushStart, and only if
	/// it is assigned.
	/// </summary>
	public AudioSource[] sounds = new AudioSource[1] ;


	public SpriteFactory.Sprite sprite ;

	public bool   walkSelectOn ;
	/// <summary>
	/// Start picks one entry at random as the walk animation when walkSelectOn is set; the entry
	/// "up" also repositions the enemy and speeds it up.
	/// </summary>
	public string[] walkName = new string[1] ;
	/// <summary>
	/// Index into walkName chosen in Start.
	/// </summary>
	public int    temp ;
	public bool   runOn ;
	public float  runSpeedMulti = 1.2f ;
	/// <summary>
	/// Index in walkName that counts as running when runOn is set.
	/// </summary>
	public int    runNumber = 1 ;

	/// <summary>
	/// Fade progress, starting at 0; Update blends startColor toward endColor until it reaches 1.
	/// transSpeed is also the jump speed, so 0.7 moves 1.4 units of z per second.
	/// </summary>
	public float  transValue ;
	public float  transSpeed = 0.7f ;

	public Color startColor = Color.black ;
	public Color endColor   = Color.white ;

	public bool   isJump ;
	public bool   jumpOn ;
	public float  jumpStartPosition ;

	public float  specialAbilityDistance = 4 ;
	public float  specialAbilityRate = 3 ;
	/// <summary>
	/// Percent-like chance: a roll of 0–99 fires when above 100 minus this value, so 50 fires on
	/// 51–99, which is 49 of 100 rolls.
	/// </summary>
	public float  specialAbilityChance = 50 ;
	public bool   specialAbilityOn ;
	/// <summary>
	/// Used at event_rushStart: when bossDamage is above 0, a roll of 0–70 (71 of 100 for the value
	/// 30) cancels the rush.
	/// </summary>
	public float  specialAbilityReadyChance = 30 ;

	public GameObject[] throws = new GameObject[1] ; // 0 : splatter , 1 : missile
	/// <summary>
	/// Needs at least three spawn points, because the triple throws and the warZombie jump use
	/// indices 0 to 2.
	/// </summary>
	public Transform[] pivot_throws = new Transform[1] ;

	public float animSpeed_walk = 1 ;
	/// <summary>
	/// Also used as the boss's walk_back speed.
	/// </summary>
	public float animSpeed_attack = 1 ;

	/// <summary>
	/// When false, event_back is ignored, so the enemy does not switch to walking back after the
	/// frame event.
	/// </summary>
	public bool  backOn = true ;
	/// <summary>
	/// enemyControl.forwardSpeed saved at rush start; a rush runs at three times this value, and
	/// event_rushStop or rushOff restore it.
	/// </summary>
	public float forwardSpeedTemp ;

	public Vector3 colliderInfo ;
	public CapsuleCollider capsuleColl ;

	/// <summary>
	/// Time.time after which the next ability roll may happen; Start sets it to 3 or 4 because the
	/// integer Random.Range excludes its maximum.
	/// </summary>
	private float nextFireG = 3 ;

	private mainHealthBarControl mainHealthBarControlS ;
	private enemyControl enemyControlS ;
	private soundManager soundManagerS ;

	/// <summary>
	/// Expects to sit on a child of the enemy object that carries enemyControl and a
	/// CapsuleCollider. It also expects scene objects named healthBar_trans and sound_group.
	/// </summary>
	void Awake()
	{
		mainHealthBarControlS = (GameObject.Find("healthBar_trans")).GetComponent(typeof(mainHealthBarControl)) as mainHealthBarControl ;

		enemyControlS         = ((transform.parent.gameObject).GetComponent(typeof(enemyControl)) as enemyControl) ;
		soundManagerS         = (GameObject.Find("sound_group").GetComponent(typeof(soundManager)) as soundManager) ;

		capsuleColl           = (transform.parent.gameObject).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider ;
	}

	IEnumerator Start()
	{
		sprite = (gameObject.GetComponent(typeof(SpriteFactory.Sprite)) as SpriteFactory.Sprite) ;

		sprite.Play("walk", true);
		
		// Alpha is cleared before the first frame; from then on Update overwrites the whole colour
		// with the startColor/endColor blend.
		Color color = GetComponent<Renderer>().material.color ;
		color.a = 0 ;
		GetComponent<Renderer>().material.color = color ;
		
		nextFireG=Random.Range(3,5);
		
		sprite.SetAnimationSpeed("walk"  , animSpeed_walk  );
		sprite.SetAnimationSpeed("attack", animSpeed_attack);

		if(enemyControlS.isBoss)
		{
			sprite.SetAnimationSpeed("walk_back" , animSpeed_attack );
		}

		if(isJump)
		{
			sprite.SetAnimationSpeed("jump", animSpeed_walk);	
		}

		if(walkSelectOn)
		{
			// The random walk is applied 0.05 s later, so the default walk plays until then.
			yield return new WaitForSeconds(0.05f);
			
			temp =  Random.Range(0,walkName.Length) ;
			
			// The "up" variant stops walking, raises the speed, drops the parent to a random local
			// z between 3 and 5, and lets enemyControl rescale for that depth.
			if(walkName[temp]=="up")
			{
				enemyControlS.walkOn = false;

				enemyControlS.forwardSpeed = enemyControlS.forwardSpeed * runSpeedMulti ;
				
				float startZ = Random.Range(3.0f,5.0f) ;
				
				transform.parent.localPosition = new Vector3(transform.parent.localPosition.x, transform.parent.localPosition.y,startZ);
				
				enemyControlS.scaleCal() ;
			}
			
			sprite.Play(walkName[temp], true);
			
			sprite.SetAnimationSpeed(walkName[temp],animSpeed_walk);
			
			// Example: forwardSpeed 2 becomes 2.4. If the "up" entry is also at runNumber, both
			// multipliers apply, giving 2 × 1.2 × 1.2 = 2.88.
			if(runOn && temp == runNumber)
			{
				enemyControlS.forwardSpeed = enemyControlS.forwardSpeed * runSpeedMulti ;
			}
		}
	}

	void Update()
	{
		if(!(transValue >=1))
		{
			transValue += Time.deltaTime * transSpeed ;
			// Once transValue passes 1 the blend stops being written, so the last colour stays.
			GetComponent<Renderer>().material.color = Color.Lerp(startColor, endColor , transValue);
		}

		if(jumpOn)
		{
			// A jump covers 2 units of z: back to jumpStartPosition - 2 when backOn is set, else
			// forward to jumpStartPosition + 2.
			if(enemyControlS.backOn)
			{
				if(!(transform.parent.transform.position.z <= jumpStartPosition - 2 ))
				{
					// The parent moves 2 × transSpeed units per second; jumpOn clears on the first
					// frame it reaches the 2-unit target.
					float newZ = transform.parent.transform.position.z - Time.deltaTime * transSpeed * 2 ;
					
					Vector3 position = transform.parent.transform.position;
					
					transform.parent.transform.position = new Vector3(position.x,position.y,newZ);
				}
				else
				{
					jumpOn = false ;
				}
			}
			else
			{
				if(!(transform.parent.transform.position.z >= jumpStartPosition + 2 ))
				{
					float newZ = transform.parent.transform.position.z + Time.deltaTime * transSpeed * 2 ;
					
					Vector3 position = transform.parent.transform.position;
					
					transform.parent.transform.position = new Vector3(position.x,position.y,newZ);
				}
				else
				{
					jumpOn = false ;
				}
			}
		}

		if(characters != choose_.none)
		{
			// Abilities only fire while the parent is short of distanceLimitZ by more than
			// specialAbilityDistance; for example, a limit of 10 and a distance of 4 need z below
			// 6.
			if(!(transform.parent.transform.position.z >=enemyControlS.distanceLimitZ - specialAbilityDistance))
			{
				if(!(Time.time <= nextFireG))
				{
					// The timer restarts before the chance roll, so a failed roll still waits the
					// full specialAbilityRate.
					nextFireG = (Time.time + specialAbilityRate);

					if(!(Random.Range(0,100) <= (100-specialAbilityChance)))
					{
						if(characters == choose_.man1)
						{
							StartCoroutine(anim_jump()) ;
						}
						else if(characters == choose_.girl1)
						{
							anim_throw_axe() ;
						}
						else if(characters == choose_.police)
						{
							// Police have no ability; the roll only uses up the timer.
							return ;
						}
						else if(characters == choose_.dog)
						{
							StartCoroutine(anim_jump()) ;
						}
						else if(characters == choose_.survival)
						{
							StartCoroutine(anim_jump()) ;
						}
						else if(characters == choose_.dragon1)
						{
							anim_throw_ball() ;
						}
						else if(characters == choose_.skeleton)
						{
							anim_throw_concrete() ;
						}
						else if(characters == choose_.girlScout)
						{
							anim_throw_axe() ;
						}
						else if(characters == choose_.parasite1)
						{
							StartCoroutine(anim_jump()) ;
						}
						else if(characters == choose_.spider)
						{	
							//tripple
							if(Random.Range(0,100) > 50)
							{
								// Rolls of 51–99 (49 of 100) jump; rolls of 0–50 throw.
								StartCoroutine(anim_jump()) ;
							}
							else
							{
								anim_throw_acid_tripple() ;
							}
						}
						else if(characters == choose_.tyrant)
						{	
							// The same 49/51 split, between a throw and a rush.
							if(Random.Range(0,100) > 50)
							{
								anim_throw_tyrant() ;
							}
							else
							{
								anim_rush_tyrant() ;
							}
						}
						else if(characters == choose_.warZombie)
						{
							// Below z 6 the warZombie throws on rolls of 31–99 (69 of 100) and
							// jumps otherwise; at z 6 or more it always tries the jump.
							if(!(transform.parent.transform.position.z >=6))
							{
								if(Random.Range(0,100) > 30)
								{
									anim_throw_warZombie() ;
								}
								else
								{
									StartCoroutine(anim_jump_warZombie()) ;
								}
							}
							else
							{
								StartCoroutine(anim_jump_warZombie()) ;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The specialAbilityOn guard keeps a rush already in progress from overwriting the saved
	/// speed. The rush then continues through the event_rushStart and event_rushStop frame events.
	/// </summary>
	public void anim_rush_tyrant()
	{
		if(!enemyControlS.deadCheck && !specialAbilityOn)
		{
			specialAbilityOn = true ;
			forwardSpeedTemp = enemyControlS.forwardSpeed ;
			enemyControlS.walkOn = false ;
			sprite.Play("rush_ready", true);
		}
	}

	public void anim_dead()
	{
		sprite.Stop();
		sprite.Play("dead", true);
	}

	/// <summary>
	/// attack2 replaces attack while a special ability runs. A dog's parent collider is enlarged,
	/// and a boss holds attackOn for 1 s.
	/// </summary>
	public IEnumerator anim_attack()
	{
		if(specialAbilityOn)
		{
			sprite.Play("attack2", true);
		}
		else
		{
			sprite.Play("attack", true);
		}

		if(characters == choose_.dog)
		{
			CapsuleCollider parentColl = (transform.parent.gameObject).GetComponent(typeof(CapsuleCollider)) as CapsuleCollider ;
			parentColl.height = 3 ;
			parentColl.center = new Vector3(0, 1.2f, 0);
		}

		if(enemyControlS.isBoss)
		{
			enemyControlS.attackOn = true ;
			yield return new WaitForSeconds(1);
			enemyControlS.attackOn = false ;
		}
	}

	/// <summary>
	/// Works like anim_jump, but on rolls of 41–99 (59 of 100) it also spawns throws[0] at
	/// pivot_throws[2].
	/// </summary>
	public IEnumerator anim_jump_warZombie()
	{
		if(!enemyControlS.deadCheck)
		{
			// A jump only starts when at least 2 units remain before distanceLimitZ, matching the
			// 2-unit jump distance.
			if(!(transform.parent.gameObject.transform.position.z >= enemyControlS.distanceLimitZ - 2))
			{
				sprite.Play("jump", true);

				jumpStartPosition = transform.parent.gameObject.transform.position.z ;
				jumpOn = true ;

				// The body and head colliders stay off for 0.7 s, so the enemy cannot be hit
				// during that part of the jump.
				transform.parent.gameObject.GetComponent<Collider>().enabled = false ;
				enemyControlS.headOBJ.GetComponent<Collider>().enabled = false ;

				if(Random.Range(0,100) > 40)
				{
					Instantiate(throws[0], pivot_throws[2].position, throws[0].transform.rotation);
				}

				yield return new WaitForSeconds(0.7f);

				transform.parent.gameObject.GetComponent<Collider>().enabled = true ;
				enemyControlS.headOBJ.GetComponent<Collider>().enabled = true ;
			}
		}
	}

	/// <summary>
	/// Fires three throws[1] missiles, one from each pivot, 0.2 s apart; each takes its rotation
	/// from throws[0].
	/// </summary>
	public IEnumerator launchMissileTripple()
	{
		Instantiate(throws[1], pivot_throws[0].position, throws[0].transform.rotation);
		yield return new WaitForSeconds(0.2f);
		Instantiate(throws[1], pivot_throws[1].position, throws[0].transform.rotation);
		yield return new WaitForSeconds(0.2f);
		Instantiate(throws[1], pivot_throws[2].position, throws[0].transform.rotation);
	}

	public IEnumerator anim_jump()
	{
		if(!enemyControlS.deadCheck)
		{
			if(!(transform.parent.gameObject.transform.position.z >= enemyControlS.distanceLimitZ - 2))
			{
				sprite.Play("jump", true);

				jumpStartPosition = transform.parent.gameObject.transform.position.z ;
				jumpOn = true ;

				transform.parent.gameObject.GetComponent<Collider>().enabled = false ;
				enemyControlS.headOBJ.GetComponent<Collider>().enabled = false ;

				yield return new WaitForSeconds(0.7f);

				transform.parent.gameObject.GetComponent<Collider>().enabled = true ;
				enemyControlS.headOBJ.GetComponent<Collider>().enabled = true ;
			}
		}
	}

	/// <summary>
	/// These throw methods only start an animation; the projectile itself spawns when the animation
	/// reaches its frame event.
	/// </summary>
	public void anim_throw_concrete()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("throw", true);
	}

	public void anim_throw_acid_tripple()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("throw", true);
	}

	public void anim_throw_tyrant()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("throw", true);
	}

	public void anim_throw_warZombie()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("throw", true);
	}

	public void anim_throw_ball()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("throw_ball", true);
	}

	public void anim_throw_axe()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("throw", true);
	}

	public void anim_back()
	{
		if(!enemyControlS.deadCheck)
			sprite.Play("walk_back", true);
	}

	public void anim_walk()
	{
		sprite.Play("walk", true);
	}

	/// <summary>
	/// Spawns three splatters, one at each pivot, 0.4 s apart.
	/// </summary>
	public IEnumerator throwSplatterTripple()
	{
		Instantiate(throws[0], pivot_throws[0].position, throws[0].transform.rotation);
		yield return new WaitForSeconds(0.4f);
		Instantiate(throws[0], pivot_throws[1].position, throws[0].transform.rotation);
		yield return new WaitForSeconds(0.4f);
		Instantiate(throws[0], pivot_throws[2].position, throws[0].transform.rotation);
	}

	public void throw_tyrant()
	{
		Instantiate(throws[0], pivot_throws[0].position, throws[0].transform.rotation);
	}

	/// <summary>
	/// Dispatches on the frame event's string. An unmatched string does nothing.
	/// </summary>
	public void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent)
	{
		if(frameEvent.eventString == "event_attack")
		{
			sound_attack.GetComponent<AudioSource>().Play();
			// Lowers the player's health bar by the enemy's power.
			mainHealthBarControlS.healthBarUpdate(-enemyControlS.power);
			soundManagerS.damage_sound();
		}
		else if(frameEvent.eventString == "event_dead")
		{
			// Destroys the whole root hierarchy, not only this sprite or its parent.
			Destroy(transform.root.gameObject);
		}
		else if(frameEvent.eventString == "event_dead_sound")
		{
			sound_dead.GetComponent<AudioSource>().Play();
		}
		else if(frameEvent.eventString == "event_throw")
		{
			if(!enemyControlS.deadCheck)
				Instantiate(throws[0], pivot_throws[0].position, throws[0].transform.rotation);
		}
		else if(frameEvent.eventString == "event_throw_tyrant")
		{
			if(!enemyControlS.deadCheck)
				throw_tyrant();
		}
		else if(frameEvent.eventString == "event_throw_multi")
		{
			if(!enemyControlS.deadCheck)
				StartCoroutine(throwSplatterTripple());
		}
		else if(frameEvent.eventString == "event_back")
		{
			if(backOn)
			{
				enemyControlS.backOn = true ;
				anim_back();
				enemyControlS.attackCheck = false ;
			}
		}
		else if(frameEvent.eventString == "event_throw_ball")
		{
			if(!enemyControlS.deadCheck)
				Instantiate(throws[0], pivot_throws[0].position, throws[0].transform.rotation);
		}
		else if(frameEvent.eventString == "event_vibrate")
		{
			GameObject.Find("Main Camera").SendMessage("vibrate_cam");
			GameObject.Find("Main Camera").SendMessage("vibrate", 200);
		}
		else if(frameEvent.eventString == "event_walkStop")
		{
			enemyControlS.walkOn = false ;
		}
		else if(frameEvent.eventString == "event_walkStart")
		{
			enemyControlS.walkOn = true ;
		}
		else if(frameEvent.eventString == "event_throw_concrete")
		{
			if(!enemyControlS.deadCheck)
				Instantiate(throws[0], pivot_throws[0].position, throws[0].transform.rotation);
		}
		else if(frameEvent.eventString == "event_rushStart")
		{
			// If the rush is cancelled, rushOff restores the collider and speed; otherwise the
			// enemy runs at three times the saved speed.
			if(!(enemyControlS.bossDamage <= 0) && (Random.Range(0,100) <= 100 - specialAbilityReadyChance))
			{
				rushOff();
				enemyControlS.walkOn = true ;
				enemyControlS.backOn = false ;
			}
			else
			{
				enemyControlS.walkOn = true ;
				enemyControlS.backOn = false ;
				sprite.Play("run", true);
				enemyControlS.forwardSpeed = forwardSpeedTemp * 3 ;

				if(sounds[0])
					sounds[0].GetComponent<AudioSource>().Play();
			}
		}
		else if(frameEvent.eventString == "event_rushStop")
		{
			specialAbilityOn = false ;
			enemyControlS.forwardSpeed = forwardSpeedTemp ;
		}
		else if(frameEvent.eventString == "event_launchMissile")
		{
			if(!enemyControlS.deadCheck)
				StartCoroutine(launchMissileTripple());
		}
		else if(frameEvent.eventString == "event_walkOn")
		{
			enemyControlS.walkOn = true ;
			sprite.Play("walk2", true);
		}
		else if(frameEvent.eventString == "event_colliderDown1")
		{
			// The colliderDown events set fixed capsule heights and centres and move the head
			// object to match each pose.
			Vector3 center = capsuleColl.center ;
			center.y = 0.28f ;
			capsuleColl.center = center ;
			capsuleColl.height = 0.3f ;

			Vector3 headPosition = enemyControlS.headOBJ.transform.localPosition ;
			headPosition.y = 0.48f ;
			enemyControlS.headOBJ.transform.localPosition = headPosition ;
		}
		else if(frameEvent.eventString == "event_colliderDown2")
		{
			Vector3 center = capsuleColl.center ;
			center.y = 0.6f ;
			capsuleColl.center = center ;
			capsuleColl.height = 1.5f ;

			Vector3 headPosition = enemyControlS.headOBJ.transform.localPosition ;
			headPosition.y = 1.473904f ;
			enemyControlS.headOBJ.transform.localPosition = headPosition ;
		}
		else if(frameEvent.eventString == "event_colliderDown3")
		{
			Vector3 center = capsuleColl.center ;
			center.y = 1.3f ;
			capsuleColl.center = center ;
			capsuleColl.height = 2.81f ;

			Vector3 headPosition = enemyControlS.headOBJ.transform.localPosition ;
			headPosition.y = 2.909245f ;
			enemyControlS.headOBJ.transform.localPosition = headPosition ;
		}
		else if(frameEvent.eventString == "event_colliderDown_tyrant1")
		{
			Vector3 center = capsuleColl.center ;
			center.y = 1.16f ;
			capsuleColl.center = center ;
			capsuleColl.height = 2.48f ;

			Vector3 headPosition = enemyControlS.headOBJ.transform.localPosition ;
			headPosition.y = 2.280925f ;
			enemyControlS.headOBJ.transform.localPosition = headPosition ;
		}
		else if(frameEvent.eventString == "event_colliderDown_tyrant2")
		{
			Vector3 center = capsuleColl.center ;
			center.y = 1.6f ;
			capsuleColl.center = center ;
			capsuleColl.height = 3.5f ;

			Vector3 headPosition = enemyControlS.headOBJ.transform.localPosition ;
			headPosition.y = 3.691525f ;
			enemyControlS.headOBJ.transform.localPosition = headPosition ;
		}
	}

	/// <summary>
	/// Restores the same standing shape as event_colliderDown_tyrant2, then ends the special
	/// ability and restores the saved forward speed.
	/// </summary>
	public void rushOff()
	{
		Vector3 center = capsuleColl.center ;
		center.y = 1.6f ;
		capsuleColl.center = center ;
		capsuleColl.height = 3.5f ;

		Vector3 headPosition = enemyControlS.headOBJ.transform.localPosition ;
		headPosition.y = 3.691525f ;
		enemyControlS.headOBJ.transform.localPosition = headPosition ;

		specialAbilityOn = false ;
		enemyControlS.forwardSpeed = forwardSpeedTemp ;
	}

	public void walkStart()
	{
		enemyControlS.walkOn = true ;
	}

	public void walkStop()
	{
		enemyControlS.walkOn = false ;
	}
}
