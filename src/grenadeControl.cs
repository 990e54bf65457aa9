/*
 * When its sprite animation reaches the grenadeBomb frame event, this object spawns a blast object
 * at a fixed height and depth. It then damages nearby enemies and destroys itself.
 */
using UnityEngine;

public class grenadeControl : MonoBehaviour {

		public SpriteFactory.Sprite sprite;

		public GameObject bombOBJ;
		public float bombDistance = 4;
		public float bombRangeX = 5;

		private shootControl shootControlS;

		public void Awake () {
			// shootControl is looked up on the object named Main Camera. It supplies both the
			// target x and bombPower.
			shootControlS = (shootControl)GameObject.Find("Main Camera").GetComponent(typeof(shootControl));
		}

		public void Start () {
			sprite = (SpriteFactory.Sprite)gameObject.GetComponent(typeof(SpriteFactory.Sprite));
		}

    public void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent) {
				if(frameEvent.eventString == "grenadeBomb"){
		        Instantiate(
		            bombOBJ,
		            new Vector3(transform.position.x, 1.5f, 7.696614f),
		            transform.rotation
		        );

						// Damage reaches each enemy1-tagged object whose z exceeds bombDistance
						// and whose x lies strictly within bombRangeX of grenadePositionX. With x
						// 2 and range 5, that means x between -3 and 7.
						GameObject[] enemys = GameObject.FindGameObjectsWithTag("enemy1");
						for(int i = 0; i < enemys.Length; i++){
							if(enemys[i].transform.position.z > bombDistance){
								if(enemys[i].transform.position.x > shootControlS.grenadePositionX-bombRangeX){
									if(enemys[i].transform.position.x < shootControlS.grenadePositionX+bombRangeX){
										((enemyControl)enemys[i].GetComponent(typeof(enemyControl))).healthMinus(shootControlS.bombPower);
									}
								}
							}
						}

		        Destroy (this.gameObject);
				}
    }
}
