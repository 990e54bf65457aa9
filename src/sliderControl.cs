/*
 * Links the first slider3d in sliders to the stored touch sensitivity. Start reads touchSense from
 * the dataManager object's dataControl, seeds the slider with it and calls startSetting. Each
 * Update then copies the slider's value back into senseValue. saveValue, called from elsewhere,
 * scales that value onto the main camera's touch sensitivity and saves it.
 */
using UnityEngine;


[System.Serializable]
public class sliderControl : MonoBehaviour
{
	public float senseValue;
	
	public GameObject[] sliders = new GameObject[1];

	

    public virtual void Start()
	{
		senseValue = ((dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl))).touchSense;
		((slider3d)sliders[0].GetComponent(typeof(slider3d))).startValue = senseValue;
		((slider3d)sliders[0].GetComponent(typeof(slider3d))).startSetting();
	}

    public virtual void Update()
    {
		valueSetting();
    }

    public virtual void valueSetting()
	{
		senseValue = ((slider3d)sliders[0].GetComponent(typeof(slider3d))).sliderValue;
	}
	
    public virtual void saveValue()
	{
		// Maps 0–1 onto 0–0.25; for example, 0.5 gives 0.125, so x becomes 0.15 and y becomes
		// 0.125.
		float sensitivity = valueConvert2(senseValue , 0 , 0.25f);
		((cameraControl)GameObject.Find("Main Camera").GetComponent(typeof(cameraControl))).sensivity_touch.x = sensitivity*1.2f;
		((cameraControl)GameObject.Find("Main Camera").GetComponent(typeof(cameraControl))).sensivity_touch.y = sensitivity;
		((dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl))).save_touchSense(senseValue);
	}
	
	// 値を変換
    public virtual float valueConvert(float currentValue , float minValue , float maxValue)
    {
		return ((currentValue - minValue) / (maxValue - minValue));
    }	
	
	// 値を変換
    public virtual float valueConvert2(float currentValue , float minValue , float maxValue)
    {
		return (currentValue * (maxValue - minValue) + minValue);
    }
}
