/*
 * A touch-driven steering wheel: Start places a square near the bottom-left of the screen, Update
 * turns one finger's rotation around its center into a clamped angle and eases it back to zero
 * once released, and OnGUI draws the texture rotated by that angle.
 */
using UnityEngine;

public class Direction : MonoBehaviour {

	public Texture2D wheelTexture;
	public float maximumAngle = 500.0f;
	public float wheelSize = 256.0f;
	public Vector2 deltaPivot = Vector2.zero;
	public float wheelFreeSpeed = 600.0f;

	public float RectX = 100, RectY = 25;

	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelAngle;
	private float lastTouchAngle;
	private bool wheelBeingHeld;
	private int touchId = -1;
	private Vector2 touchPosition;

	public void ster()
	{
		enabled = false;
	}
	void Start (){
		wheelBeingHeld = false;
		wheelPosition = new Rect(RectX, Screen.height-wheelSize - RectY, wheelSize, wheelSize);
		// The rect uses GUI coordinates, with y growing downward, but the center is flipped to
		// screen coordinates, with y growing upward, so it can be compared with touch positions.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width*0.5f, Screen.height - wheelPosition.y - wheelPosition.height*0.5f);
		wheelAngle = 0.0f;
		
	}
	
	public float GetAngle()
	{
		// Gives a value from -1 to 1, for example 250 / 500 = 0.5.
		return wheelAngle / maximumAngle;
	}
	
	void Update (){
		if(wheelBeingHeld){
			foreach(Touch touch in Input.touches){
				if(touch.fingerId == touchId ){
					touchPosition = touch.position;
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ){
						wheelBeingHeld = false;
					}
				}
			}
			// Vector2.Angle has no sign and runs from 0 to 180, so the side of the center decides
			// the sign below.
			float angle = Vector2.Angle(  Vector2.up ,  (touchPosition - wheelCenter));
			
			if(Vector2.Distance(touchPosition, wheelCenter) > 20.0f )
			{
				if(touchPosition.x > wheelCenter.x)
					wheelAngle -= angle - lastTouchAngle;
				else wheelAngle += angle - lastTouchAngle;
			}
			if( wheelAngle > maximumAngle){
				wheelAngle = maximumAngle;
			}else if( wheelAngle <-maximumAngle ){
				wheelAngle = -maximumAngle;
			}
			lastTouchAngle = angle;
				
		}else{
			foreach(Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began){
					if(wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))){
						wheelBeingHeld = true;
						lastTouchAngle = Vector2.Angle(  Vector2.up ,  (touch.position - wheelCenter));
						touchId = touch.fingerId;
					}
				}
			}
			
			
			if(!Mathf.Approximately(0.0f, wheelAngle))///отпал
			{
				float auxWheelAngle = wheelFreeSpeed * Time.deltaTime;
				
				// Snaps to zero instead of overshooting, for example a step of 600 * 0.016 = 9.6
				// against a wheelAngle of 5.
				if(Mathf.Abs(auxWheelAngle) > Mathf.Abs(wheelAngle)){
					wheelAngle = 0.0f;
					return;
				}
				
				if(wheelAngle > 0.0f){
					wheelAngle -= auxWheelAngle;
				}else{
					wheelAngle += auxWheelAngle;
				}
			}
		}
	}
	
	void OnGUI(){
	
		Matrix4x4 matrixBackup = GUI.matrix;
		GUIUtility.RotateAroundPivot (-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		// Restores the matrix so that later GUI drawing is not rotated.
		GUI.matrix = matrixBackup;
	}
}
