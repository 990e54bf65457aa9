/*
 * Moves a thrown object away from the camera and handles how it ends: it either reaches the player
 * or is broken by hits. Each frame it advances along local z, may drift sideways and up, and grows
 * with distance. When it reaches distanceLimitZ, a bomb spawns bombOBJ; anything else shakes the
 * camera, lowers the health bar, plays a sound and may add a screen effect. Then the object is
 * destroyed. healthMinus lowers health and calls anim_broken at zero. Bombs explode at once there;
 * other objects play a "broken" sprite animation, and its frame event destroys them.
 */
using UnityEngine;

using System;

[Serializable]
public class throwControl : MonoBehaviour
{

	public SpriteFactory.Sprite sprite;

	public bool bombOn;

	public GameObject bombOBJ;
	public float power=10;
	public float health=3;

	public float shotgunHealthMult=5;

	public float forwardSpeed=10;
	public float distanceLimitZ=12;

	public float scaleTemp;

	public bool brokenOn=false;

	public bool moveOn=true;
	public bool curveOn;
	public float curveValue=1;
	public Vector2 curveValueTemp;

	public string hitSound_name="weapon_sword";

	public float distance2SizeRate=0.02f;

	public float baseSize=1;

	public int equip;

	public bool heightMoveOn_;
	public float heightMoveSpeed=30;
	public float gravitySpeed=15;

	public bool screenEffect;

	public GameObject screenEffectOBJ;

	public bool brokenParticleOn;

	public GameObject brokenParticle;

	void Start(){

		sprite=gameObject.GetComponent<SpriteFactory.Sprite>();

		// Needs a scene object named dataManager with a dataControl component, or this line
		// throws.
		equip=GameObject.Find("dataManager").GetComponent<dataControl>().equip;

		// With the defaults, health 3 becomes 15 when equip is 6 or 12.
		if(equip==6 || equip==12){
			health*=shotgunHealthMult;
		}
		
		if(heightMoveOn_){
			// Gives one upward push at launch; Update then adds a small upward force each frame,
			// scaled by deltaTime.
			rigidbody.AddForce(Vector3.up*heightMoveSpeed);
		}

		if(curveOn){
			curveValueTemp.x=UnityEngine.Random.Range(-curveValue,curveValue);
			// The vertical drift range is scaled by 0.7, so curveValue 1 gives x in [-1,1] and y
			// in [-0.7,0.7] units per second.
			curveValueTemp.y=UnityEngine.Random.Range(-curveValue,curveValue)*0.7f;
		}

	}
	
	void Update(){

		// Reaching the limit counts as a hit on the player unless the object is a bomb; either way
		// the object is removed.
		if(transform.localPosition.z>=distanceLimitZ){
			if(bombOn){
				Instantiate(bombOBJ,transform.position,transform.rotation);
			}else{ 
				GameObject.Find("Main Camera").SendMessage("vibrate_cam");
				
				// Passing -power lowers the bar, so a power of 10 takes 10 off.
				GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>().healthBarUpdate(-power);
		
				
				GameObject.Find("Main Camera").SendMessage("vibrate",200);
				
				(GameObject.Find(hitSound_name).GetComponent("AudioSource") as AudioSource).audio.Play();

				if(screenEffect){
					var screenEffectCLONE=(GameObject)Instantiate(screenEffectOBJ,transform.position,screenEffectOBJ.transform.rotation);

					// Parented to the camera so the effect stays fixed on screen.
					screenEffectCLONE.transform.parent=Camera.main.transform;
				}
			}

			Destroy(gameObject);
		}else{

			if(moveOn){
				Vector3 movePos=transform.localPosition;
				movePos.z=transform.localPosition.z+Time.deltaTime*forwardSpeed;
				transform.localPosition=movePos;

				if(curveOn){
					Vector3 curvePos=transform.position;
					curvePos.x=transform.position.x+Time.deltaTime*curveValueTemp.x;
					transform.position=curvePos;

					curvePos=transform.position;
					curvePos.y=transform.position.y+Time.deltaTime*curveValueTemp.y;
					transform.position=curvePos;
				}

				if(heightMoveOn_){
					rigidbody.AddForce(Vector3.up*Time.deltaTime*gravitySpeed);

				}

				// Size grows with z squared: at z=5, 25*0.02=0.5 gives scale 1.5; at z=12 it is
				// 2.88, giving 3.88. Only x and y are scaled.
				scaleTemp=transform.localPosition.z*transform.localPosition.z*distance2SizeRate;

				Vector3 scaleVec=transform.localScale;
				scaleVec.x=baseSize+scaleTemp;
				transform.localScale=scaleVec;

				scaleVec=transform.localScale;
				scaleVec.y=baseSize+scaleTemp;
				transform.localScale=scaleVec;
			}

		}//zmove end

	}



	public void healthMinus(float damage){

		health-=damage;

		// Hits after health reaches zero still call anim_broken, so brokenOn is what keeps the
		// break to one.
		if(health<=0){

			anim_broken();

		}
		
	}



	public void anim_broken(){

		// Bombs skip the break animation and explode at once, once: Destroy waits for the frame's
		// end, and more hits (shotgun pellets) can come in the same frame.
		if(bombOn){

			if(brokenOn==false) Instantiate(bombOBJ,transform.position,transform.rotation);
			brokenOn=true;

			Destroy(gameObject);
		}else{

			// A broken non-bomb stays alive until its animation fires the event; moveOn=false
			// freezes it in the meantime so it stops advancing toward the limit.
			if(brokenOn==false){

			 
					moveOn=false;
					brokenOn=true;

					sprite.Play("broken",true);


					(GameObject.Find(hitSound_name).GetComponent("AudioSource") as AudioSource).audio.Play();
					
					if(brokenParticleOn){
						Instantiate(brokenParticle,
							transform.position,
							transform.rotation);
					}
			}

		
		}

	}


	public void  OnSpriteFrameStart (SpriteFactory.Sprite.FrameEvent frameEvent){

	
		// This is the only place a broken non-bomb is destroyed, so the "broken" animation must
		// carry this event.
		if ( frameEvent.eventString == "event_axe_broken" ) {
		

			Destroy(gameObject);

		}

	}




}
