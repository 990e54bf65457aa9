/*
 * Scales a health bar's width to the fraction of health left. After a 0.1 second wait, it takes
 * the current healthValue as the maximum and sizes the whole bar group according to how large that
 * maximum is.
 */
using UnityEngine;
using System.Collections;

public class healthBarControl : MonoBehaviour {

	public Transform healthBar;
	public Transform healthBarBG;
	public float healthValue = 100;
	public float healthValueMax = 100;
	public float scaleXMult = 1.0f;
	public float healthScaleMax = 10000;
	public Vector2 healthScaleMinMax = new Vector2(0.5f,1.3f);

	public IEnumerator Start () {
		// Whatever healthValue holds after this wait becomes healthValueMax, so both bars start at
		// width 1.
		yield return new WaitForSeconds(0.1f);

		healthValueMax = healthValue;

		float healthValueManager = valueConvert(healthValue, 0, healthValueMax);
		float healthValueManagerBG = valueConvert(healthValue, 0, healthValueMax);

		healthBar.localScale = new Vector3(healthValueManager, healthBar.localScale.y, healthBar.localScale.z);
		healthBarBG.localScale = new Vector3(healthValueManagerBG, healthBarBG.localScale.y, healthBarBG.localScale.z);

		// The maximum is normalised against healthScaleMax and mapped into healthScaleMinMax. A
		// maximum of 5000 gives 0.5, then 0.5 × 0.8 + 0.5 = 0.9, times scaleXMult.
		float healthScale = valueConvert(healthValueMax, 0, healthScaleMax);
		float healthScaleManager = valueConvert2(healthScale, healthScaleMinMax.x, healthScaleMinMax.y) * scaleXMult;

		transform.localScale = new Vector3(healthScaleManager, transform.localScale.y, transform.localScale.z);
	}

	/// <summary>
	/// Adds value to the health, so negative values deal damage. The width is not clamped above, so
	/// health above the maximum makes the bar wider than 1. The background bar keeps the width set
	/// in Start.
	/// </summary>
	public void healthBarUpdate (float value) {
		healthValue += value;

		if (healthValue > 0) {
			float healthValueManager = valueConvert(healthValue, 0, healthValueMax);

			healthBar.localScale = new Vector3(healthValueManager, healthBar.localScale.y, healthBar.localScale.z);
		} else {
			healthBar.localScale = new Vector3(0, healthBar.localScale.y, healthBar.localScale.z);
		}
	}

	/// <summary>
	/// Maps currentValue to a 0–1 fraction of the range, for example 25 in 0–100 gives 0.25. Equal
	/// min and max divide by zero.
	/// </summary>
	public float valueConvert (float currentValue, float minValue, float maxValue) {
		return (currentValue - minValue) /  (maxValue - minValue);
	}

	/// <summary>
	/// The reverse of valueConvert: it maps a 0–1 fraction into the range, so 0.5 in 0.5–1.3 gives
	/// 0.9.
	/// </summary>
	public float valueConvert2 (float currentValue, float minValue, float maxValue) {
		return currentValue * (maxValue - minValue) + minValue;
	}

}
