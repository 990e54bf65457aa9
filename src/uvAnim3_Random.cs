/*
 * Scrolls the renderer's main texture offset at a random speed from a random starting time.
 */
using UnityEngine;

	[System.Serializable]
	public class uvAnim3_Random : MonoBehaviour
	{
		public Vector2 scrollSpeed;
		public Vector2 offset;
		public float times;
		
		public virtual void Start ()
{
			// Both arguments are ints, so the int overload runs and the start is a whole number
			// from 0 to 99.
			times = Random.Range(0,100);
			scrollSpeed.x = Random.Range(-0.01f,0.01f);
			scrollSpeed.y = Random.Range(-0.01f,0.01f);
}
		
		public virtual void Update ()
{
			times += Time.deltaTime;
			
			// For example, times 50 with speed 0.01 gives an offset of 0.5.
			offset.x = times * (scrollSpeed.x);
			offset.y = times * (scrollSpeed.y);
			renderer.material.SetTextureOffset ("_MainTex", offset); 
}
		
		public virtual void Main (){}
	}
