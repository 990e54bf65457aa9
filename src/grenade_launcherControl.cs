/*
 * Shrinks the object's x and y scale by 15 units per second until its sprite raises the launchBomb
 * frame event, which destroys it.
 */
using UnityEngine;

public class grenade_launcherControl : MonoBehaviour {

		public SpriteFactory.Sprite sprite;

		public void Start () {
			sprite = (SpriteFactory.Sprite)gameObject.GetComponent(typeof(SpriteFactory.Sprite));
		}

    public void Update() {
			// Scaling by Time.deltaTime keeps the shrink rate the same at any frame rate.
			transform.localScale = new Vector3(transform.localScale.x-Time.deltaTime*15, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y-Time.deltaTime*15, transform.localScale.z);
		}

		public void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent) {
				if(frameEvent.eventString == "launchBomb"){
		        Destroy (this.gameObject);
				}
		}

}
