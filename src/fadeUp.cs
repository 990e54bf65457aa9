using UnityEngine;

/// <summary>
/// Fades its object's material up from clear to opaque over fadeTime seconds once starts is set.
/// </summary>
public class fadeUp : MonoBehaviour {

	public bool starts;
	public float fadeTime=1;
	private float times;

	void Update () {
		if(starts){
			times+=Time.deltaTime;
			var color=renderer.material.color;
			color.a=Mathf.Clamp(times/fadeTime, 0, 1);
			renderer.material.color=color;
			if(times>=fadeTime){
				starts=false;
				times=0;
			}
		}
	}
}
