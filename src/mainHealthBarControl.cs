using System;
using UnityEngine;

[Serializable]
public class mainHealthBarControl : MonoBehaviour
{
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

	public float bloodScreenValue;

	public float bloodSpeed;

	public int hitCount;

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

	/// <summary>
	/// damageMult = 1 + 0.8 * days / 100, times the armour factor. For example, 50 days gives 1.4,
	/// and upgrade level 2 makes it 1.4 * 0.7 = 0.98. More than 100 days gives a value above 1.8.
	/// </summary>
	public virtual void Start()
	{
		float num = valueConvert((float)dataControlS.days, 0f, 100f);
		damageMult = valueConvert2(num, 1f, 1.8f);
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
		damageMult *= armorMult;
		// GetFloat returns 0 when the key is absent, so a new player starts with no armour.
		armorValue = PlayerPrefs.GetFloat("kdjde_ieiidjfu499if");
		barUpdate();
		bloodScreen.SetActive(false);
	}

	public virtual void Update()
	{
		// The overlay alpha equals bloodScreenValue, so at bloodSpeed 10 a full hit fades from 1
		// to 0 in 0.1 s.
		if (bloodScreenValue > 0f)
		{
			bloodScreen.SetActive(true);
			bloodScreenValue -= Time.deltaTime * bloodSpeed;
			float val = bloodScreenValue;
			Color color = bloodScreen.renderer.material.color;
			float num = (color.a = val);
			Color color2 = (bloodScreen.renderer.material.color = color);
		}
		else
		{
			bloodScreen.SetActive(false);
			int num2 = 0;
			Color color3 = bloodScreen.renderer.material.color;
			float num3 = (color3.a = num2);
			Color color4 = (bloodScreen.renderer.material.color = color3);
		}
	}

	/// <summary>
	/// Both bars use healthValueMax as their full width, so 50 armour or 50 health draws at x scale
	/// 0.5.
	/// </summary>
	public virtual void barUpdate()
	{
		float num = valueConvert(armorValue, 0f, healthValueMax);
		Vector3 localScale = armorBar.localScale;
		float num2 = (localScale.x = num);
		Vector3 vector = (armorBar.localScale = localScale);
		float num3 = valueConvert(healthValue, 0f, healthValueMax);
		Vector3 localScale2 = healthBar.localScale;
		float num4 = (localScale2.x = num3);
		Vector3 vector2 = (healthBar.localScale = localScale2);
	}

	public virtual void armorBarPlus(float value)
	{
		armorValue += value;
		armorValue = Mathf.Clamp(armorValue, 0f, 100f);
		barUpdate();
	}

	public virtual void healthKit()
	{
		healthValue = 100f;
		barUpdate();
	}

	/// <summary>
	/// value is added to health, so damage arrives as a negative number. It is scaled before the
	/// damageOn check.
	/// </summary>
	public virtual void healthBarUpdate(float value)
	{
		value *= damageMult;
		if (!damageOn)
		{
			return;
		}
		// While armour remains, it absorbs 90% of the hit and health is not touched.
		if (armorValue > 0)
		{
			armorValue += value * 0.9f;
			float num = valueConvert(armorValue, 0f, healthValueMax);
			Vector3 localScale = armorBar.localScale;
			float num2 = (localScale.x = num);
			Vector3 vector = (armorBar.localScale = localScale);
		}
		else
		{
			armorValue = 0f;
			int num3 = 0;
			Vector3 localScale2 = armorBar.localScale;
			float num4 = (localScale2.x = num3);
			Vector3 vector2 = (armorBar.localScale = localScale2);
			// Only hits that reach health are counted.
			hitCount++;
			healthValue += value;
			if (healthValue > 0)
			{
				float num5 = valueConvert(healthValue, 0f, healthValueMax);
				Vector3 localScale3 = healthBar.localScale;
				float num6 = (localScale3.x = num5);
				Vector3 vector3 = (healthBar.localScale = localScale3);
			}
			else if (spawn_enemyS.playOn)
			{
				// The bar shows empty health.
				Vector3 localScale6 = healthBar.localScale;
				localScale6.x = 0f;
				healthBar.localScale = localScale6;
				spawn_enemyS.playOn = false;
				shootControlS.clearLogic_retry();
			}
			int num7 = 0;
			Vector3 localScale4 = armorBar.localScale;
			float num8 = (localScale4.x = num7);
			Vector3 vector4 = (armorBar.localScale = localScale4);
			armorValue = 0f;
			int num9 = 0;
			Vector3 localScale5 = armorBar.localScale;
			float num10 = (localScale5.x = num9);
			Vector3 vector5 = (armorBar.localScale = localScale5);
		}
		bloodScreenValue = 1f;
	}

	/// <summary>
	/// Sets health directly instead of applying damage, and clears the blood overlay.
	/// </summary>
	public virtual void healthBarUpdate_fill(float value)
	{
		healthValue = value;
		if (healthValue > 0)
		{
			float num = valueConvert(healthValue, 0f, healthValueMax);
			Vector3 localScale = healthBar.localScale;
			float num2 = (localScale.x = num);
			Vector3 vector = (healthBar.localScale = localScale);
		}
		else
		{
			int num3 = 0;
			Vector3 localScale2 = healthBar.localScale;
			float num4 = (localScale2.x = num3);
			Vector3 vector2 = (healthBar.localScale = localScale2);
		}
		bloodScreenValue = 0f;
	}

	/// <summary>
	/// Maps the value into the 0 to 1 range. Equal bounds divide by zero and give infinity or NaN.
	/// </summary>
	public virtual float valueConvert(float currentValue, float minValue, float maxValue)
	{
		return (currentValue - minValue) / (maxValue - minValue);
	}

	/// <summary>
	/// This is the inverse of valueConvert: 0 gives minValue and 1 gives maxValue.
	/// </summary>
	public virtual float valueConvert2(float currentValue, float minValue, float maxValue)
	{
		return currentValue * (maxValue - minValue) + minValue;
	}

	public virtual void Main()
	{
	}
}
