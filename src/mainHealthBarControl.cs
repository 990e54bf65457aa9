/*
 * Tracks the player's armor and health, turns incoming hits into bar widths and a fading blood
 * overlay, and ends play when health runs out. Awake caches the enemy spawner, the camera's
 * shootControl and dataControl, each found by object name. Start uses dataControl's days and armor
 * upgrade to fix damageMult, reads stored armor from PlayerPrefs and draws the bars.
 * healthBarUpdate is the damage path. Armor soaks hits until it reaches zero, then health drops.
 * At zero health with play running, it clears the spawner's playOn and calls
 * shootControl.clearLogic_retry. Update fades the overlay each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class mainHealthBarControl : MonoBehaviour
{
	/// <summary>
	/// When false, healthBarUpdate returns before changing armor, health or the overlay.
	/// </summary>
	public bool damageOn;

	public Transform healthBar;

	public Transform healthBarBG;

	public float healthValue;

	public float healthValueMax;

	public Transform armorBar;

	public float armorValue;

	public float healthScaleMax;

	public Vector2 healthScaleMinMax;

	public GameObject bloodScreen;

	/// <summary>
	/// Overlay alpha; set to 1 on each hit and lowered by bloodSpeed per second in Update.
	/// </summary>
	public float bloodScreenValue;

	public float bloodSpeed;

	/// <summary>
	/// Counts only hits that reach health, not those absorbed while armor is above zero.
	/// </summary>
	public int hitCount;

	/// <summary>
	/// Combined factor from days survived and armor upgrade, applied to every incoming hit.
	/// </summary>
	public float damageMult;

	public float armorMult;

	private spawn_enemy spawn_enemyS;

	private shootControl shootControlS;

	private dataControl dataControlS;

	public mainHealthBarControl()
	{
		damageOn = true;
		healthValue = 100f;
		healthValueMax = 100f;
		healthScaleMax = 10000f;
		healthScaleMinMax = new Vector2(0.5f, 1.3f);
		bloodSpeed = 10f;
		damageMult = 1f;
		armorMult = 1f;
	}

	public virtual void Awake()
	{
		spawn_enemyS = (spawn_enemy)GameObject.Find("pivot_enemyLine").GetComponent(typeof(spawn_enemy));
		shootControlS = (shootControl)GameObject.Find("Main Camera").GetComponent(typeof(shootControl));
		dataControlS = (dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
	}

	public virtual void Start()
	{
		// Days are normalized over 0..100 and then mapped onto 1..1.8: 50 days gives 0.5, then
		// 1.4.
		float dayFraction = valueConvert(dataControlS.days, 0f, 100f);
		damageMult = valueConvert2(dayFraction, 1f, 1.8f);
		// Upgrade levels 1 to 4 lower the factor; level 0 or any other value keeps armorMult at 1.
		if (dataControlS.upgrade_armor == 1)
		{
			armorMult = 0.9f;
		}
		else if (dataControlS.upgrade_armor == 2)
		{
			armorMult = 0.7f;
		}
		else if (dataControlS.upgrade_armor == 3)
		{
			armorMult = 0.35f;
		}
		else if (dataControlS.upgrade_armor == 4)
		{
			armorMult = 0.2f;
		}
		// Example: 50 days with upgrade 2 gives 1.4 × 0.7 = 0.98.
		damageMult *= armorMult;
		armorValue = PlayerPrefs.GetFloat("kdjde_ieiidjfu499if");
		barUpdate();
		bloodScreen.SetActive(false);
	}

	public virtual void Update()
	{
		if (bloodScreenValue > 0f)
		{
			bloodScreen.SetActive(true);
			// With bloodSpeed 10, the overlay fades from 1 to zero in about a tenth of a second.
			bloodScreenValue -= Time.deltaTime * bloodSpeed;
			Color color = bloodScreen.renderer.material.color;
			color.a = bloodScreenValue;
			bloodScreen.renderer.material.color = color;
		}
		else
		{
			bloodScreen.SetActive(false);
			Color color = bloodScreen.renderer.material.color;
			color.a = 0f;
			bloodScreen.renderer.material.color = color;
		}
	}

	public virtual void barUpdate()
	{
		Vector3 armorScale = armorBar.localScale;
		// Both bars scale relative to healthValueMax, so 50 of 100 gives an x scale of 0.5.
		armorScale.x = valueConvert(armorValue, 0f, healthValueMax);
		armorBar.localScale = armorScale;
		Vector3 healthScale = healthBar.localScale;
		healthScale.x = valueConvert(healthValue, 0f, healthValueMax);
		healthBar.localScale = healthScale;
	}

	public virtual void armorBarPlus(float value)
	{
		armorValue += value;
		// Armor changed here stays between 0 and 100.
		armorValue = Mathf.Clamp(armorValue, 0f, 100f);
		barUpdate();
	}

	public virtual void healthKit()
	{
		healthValue = 100f;
		barUpdate();
	}

	public virtual void healthBarUpdate(float value)
	{
		// Damage arrives as a negative value and is scaled before the damageOn check.
		value *= damageMult;
		if (!damageOn)
		{
			return;
		}
		// While any armor remains, it takes 90% of the scaled hit and health is untouched: -12
		// against 50 armor leaves 39.2.
		if (armorValue > 0)
		{
			armorValue += value * 0.9f;
			Vector3 armorScale = armorBar.localScale;
			armorScale.x = valueConvert(armorValue, 0f, healthValueMax);
			armorBar.localScale = armorScale;
		}
		else
		{
			armorValue = 0f;
			Vector3 armorScale = armorBar.localScale;
			armorScale.x = 0f;
			armorBar.localScale = armorScale;
			hitCount++;
			healthValue += value;
			if (healthValue > 0)
			{
				Vector3 healthScale = healthBar.localScale;
				healthScale.x = valueConvert(healthValue, 0f, healthValueMax);
				healthBar.localScale = healthScale;
			}
			else if (spawn_enemyS.playOn)
			{
				// The bar shows empty health.
				Vector3 healthScale = healthBar.localScale;
				healthScale.x = 0f;
				healthBar.localScale = healthScale;
				// With playOn cleared, further hits at zero health skip this block and do not call
				// clearLogic_retry again while it stays false.
				spawn_enemyS.playOn = false;
				shootControlS.clearLogic_retry();
			}
			armorScale = armorBar.localScale;
			armorScale.x = 0f;
			armorBar.localScale = armorScale;
			armorValue = 0f;
			armorScale = armorBar.localScale;
			armorScale.x = 0f;
			armorBar.localScale = armorScale;
		}
		// Set for every hit that passes the damageOn check, whether armor absorbed it or not.
		bloodScreenValue = 1f;
	}

	public virtual void healthBarUpdate_fill(float value)
	{
		// Sets health directly, with no scaling or armor, and hides the overlay.
		healthValue = value;
		if (healthValue > 0)
		{
			Vector3 healthScale = healthBar.localScale;
			healthScale.x = valueConvert(healthValue, 0f, healthValueMax);
			healthBar.localScale = healthScale;
		}
		else
		{
			Vector3 healthScale = healthBar.localScale;
			healthScale.x = 0f;
			healthBar.localScale = healthScale;
		}
		bloodScreenValue = 0f;
	}

	public virtual float valueConvert(float currentValue, float minValue, float maxValue)
	{
		// Normalizes into 0..1 over the range: valueConvert(30, 0, 100) gives 0.3.
		return (currentValue - minValue) / (maxValue - minValue);
	}

	public virtual float valueConvert2(float currentValue, float minValue, float maxValue)
	{
		// Inverse of valueConvert: maps a 0..1 fraction onto the range, so 0.5 over 1..1.8 gives
		// 1.4; inputs outside 0..1 land outside the range.
		return currentValue * (maxValue - minValue) + minValue;
	}

	public virtual void Main()
	{
	}
}
