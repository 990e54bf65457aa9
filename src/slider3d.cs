/*
 * Turns a 3D button dragged along a track into a 0–1 slider value driven by touch, where the track
 * runs between a start and an end transform. startSetting places the button at startValue along
 * the local x span and caches the screen x of both ends. Update then reads the button's screen x
 * against those cached ends to produce sliderValue, and moves the button when a moving touch's ray
 * hits a collider with the button's name. Because the screen ends are cached only in startSetting,
 * it must run before Update's values mean anything, either through startSettingOn or an outside
 * call.
 */
using UnityEngine;




[System.Serializable]
public class slider3d : MonoBehaviour
{
	public Camera cam;
	public bool sliderOn = false;
	public bool startSettingOn = false;

	public Transform sliderButton;
	public Transform sliderStart;
	public Transform sliderEnd;
	
	public float startValue = 0.5f;

	// 設定したStart・End座標のスクリーン上での値
	public float sliderStartP;
	public float sliderEndP;


	// Update用
	public Vector3 screenPos;
	public float sliderValue;
	public bool sliderValueInverse = false; // 逆値だったらTrue


	// Touch position
	public float touchPositionX;


    public virtual void Start()
    {
		if (startSettingOn) startSetting();
    }

	// スタート地点を設定
    public virtual void startSetting()
    {
		if (sliderValueInverse){
			// With inversion the button is placed at 1 - startValue, so startValue 0.3 puts it 70%
			// of the way from start to end, and Update inverts back so sliderValue reads 0.3.
			float x = valueConvert2(1-startValue , sliderStart.localPosition.x , sliderEnd.localPosition.x);
			Vector3 position = sliderButton.localPosition;
			sliderButton.localPosition = new Vector3(x,position.y,position.z);
		}
		else{
			float x = valueConvert2(startValue , sliderStart.localPosition.x , sliderEnd.localPosition.x);
			Vector3 position = sliderButton.localPosition;
			sliderButton.localPosition = new Vector3(x,position.y,position.z);
		}

		// The screen x of each end is captured only here, so moving the camera or the slider
		// afterwards leaves these values stale.
		sliderStartP = cam.WorldToScreenPoint(sliderStart.position).x;
		sliderEndP = cam.WorldToScreenPoint(sliderEnd.position).x;
    }
	
	
	
	// フレーム更新ごとにSlider値を算定
    public virtual void Update()
    {
		if (sliderOn){
			
			//--------------------------------------------
			// タッチがスライダーボタンのオブジェクト上にあるかを判定
			//--------------------------------------------
			if (sliderButton.transform.localPosition.x >= sliderStart.localPosition.x){ // スライダーの部分のみに判定を設定
				// Reading and dragging happen only while the button's local x lies between the
				// start and end x; outside that range, the clamp below pulls it back first.
				if (sliderButton.transform.localPosition.x <= sliderEnd.localPosition.x){ // スライダーの部分のみに判定を設定
					
					// Screen上での位置座標を求める
					screenPos = cam.WorldToScreenPoint(sliderButton.position);
					
					// 値を求める
					sliderValue = valueConvert(screenPos.x, sliderStartP, sliderEndP);

					// 値が0.001以下になったら０に
					if (sliderValue < 0.001f) sliderValue = 0;
					// Snaps values near the ends, so 0.9995 reads exactly 1 and 0.0005 reads 0.
					if (sliderValue > 0.999f) sliderValue = 1;
					
					// 値を逆値にする
					if (sliderValueInverse) sliderValue = 1-sliderValue;
					

					for (int i = 0; i < Input.touchCount; i++){
						if (Input.GetTouch(i).phase == TouchPhase.Moved){
							Ray ray = cam.ScreenPointToRay(Input.GetTouch(i).position);
							RaycastHit hit = new RaycastHit();
							if (Physics.Raycast(ray, out hit, 500)){
								// The hit is matched by collider name rather than by reference, so
								// any collider with the same name as the button also counts.
								if (hit.collider.name == sliderButton.name){
									
									touchPositionX = Input.GetTouch(i).position.x;

									// ボタン座標を設定
									sliderPosition();

								}
							}
						}
					}
					
				}
			}
			
			
			
			//--------------------------------------------
			// ボタンが範囲外に行った時に位置修正
			//--------------------------------------------
			// Startが最小値より小さくなったら
			if (sliderButton.transform.localPosition.x < sliderStart.localPosition.x){
				// Clamping sets the button 0.01 inside the range, so the range check above passes
				// again on the next frame.
				sliderButton.transform.localPosition = new Vector3(sliderStart.localPosition.x + 0.01f , sliderButton.transform.localPosition.y , sliderButton.transform.localPosition.z);
			}
			// Startが最大値より大きくなったら
			if (sliderButton.transform.localPosition.x > sliderEnd.localPosition.x){
				sliderButton.transform.localPosition = new Vector3(sliderEnd.localPosition.x - 0.01f , sliderButton.transform.localPosition.y , sliderButton.transform.localPosition.z);
			}
			
		}
    }
	
	// ボタン座標を設定
    public virtual void sliderPosition()
    {
		// The touch's screen x becomes a fraction of the cached span and then a local x. For
		// example, a touch at 300 with ends at 100 and 500 gives 0.5, the midpoint of the local
		// ends. The result is not clamped, so a touch past an end overshoots until Update's clamp
		// runs.
		float fraction = valueConvert(touchPositionX, sliderStartP, sliderEndP);
		float x = valueConvert2(fraction, sliderStart.localPosition.x, sliderEnd.localPosition.x);
		
		Vector3 position = sliderButton.transform.localPosition;
		sliderButton.transform.localPosition = new Vector3(x,position.y,position.z);
    }
	
	// 値を変換
    public virtual float valueConvert(float currentValue , float minValue , float maxValue)
    {
		// This is the inverse of valueConvert2; equal bounds make the divisor zero.
		return ((currentValue - minValue) / (maxValue - minValue));
    }	
	
	// 値を変換
    public virtual float valueConvert2(float currentValue , float minValue , float maxValue)
    {
		return (currentValue * (maxValue - minValue) + minValue);
    }
}
