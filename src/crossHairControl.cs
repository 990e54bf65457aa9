/*
 * Caches the object's sprite in Start and plays the crossHair1 animation whenever anim_corss is
 * called.
 */
using UnityEngine;

[System.Serializable]
public class crossHairControl : MonoBehaviour {
	
	public SpriteFactory.Sprite sprite;
	
	public virtual void Start () {
		sprite = (SpriteFactory.Sprite)gameObject.GetComponent(typeof(SpriteFactory.Sprite));
	}
	
	public virtual void anim_corss(){
		sprite.Play("crossHair1", true);
	}
}
