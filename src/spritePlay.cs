using UnityEngine;

/// <summary>
/// Plays one SpriteFactory animation of its object at a given speed (the reload icon).
/// </summary>
public class spritePlay : MonoBehaviour {

	// shootControl passes 2.5 - reloadSec, so a quicker reload plays the animation faster.
	public void playSprite(string animationName, float speed){
		SpriteFactory.Sprite sprite=(SpriteFactory.Sprite)gameObject.GetComponent(typeof(SpriteFactory.Sprite));
		sprite.Play(animationName, true);
		sprite.SetAnimationSpeed(animationName, speed);
	}
}
