/*
 * Keeps a camera pivot at a fixed horizontal offset from the player car and layers several
 * optional camera behaviours on top each LateUpdate. The field of view can follow a curve driven
 * by a parameter that rises while accelerating and falls otherwise, with a one-time intro curve
 * first. A cinematic mode drifts the pivot's rotation within limits, with drift directions flipped
 * at random by coroutines that Main schedules every 5 seconds. In scenic mode the player orbits
 * the pivot with the mouse while holding a button or with input axes otherwise, and a click
 * without mouse movement cycles through preset fields of view.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;
using LanleLia.Controller;

[Serializable]
public class NewCameraFollow : MonoBehaviour {
	
	public bool animateFOV = false;
	public bool introFOV = false;
	public bool animateCameraAngle = false;


	public car playerCar;
	public Transform cameraPivot;
	private float deltaX;
	private float deltaZ;
	
	public AnimationCurve fovCurve;
	public float timeFOVChange = 10;
	public AnimationCurve introCurve;
	public float timeFOVintro = 1;
	
	public float lerpFOV = 0.5f;
	
	private ControllerManager linkToControllerManager;
	private WoAInput linkToWoaInput;

	private float directionX = 1;
	private float directionY= -1;
	public float rotationSpeed = 2f;
	public Vector2 rotXLimits = new Vector2(-90, 90);
	public Vector2 rotYLimits = new Vector2(- 20, 40);
	
	public float rotX;
	public float rotY = -30;

	private float[] fovPresets = {5.5f,8f,11f};
	private int currentFovIndex;
	private bool mouseMoved;

	
	public void Awake()
	{
		// The car-to-pivot offset is measured once here, so the scene's starting placement defines
		// the framing kept for the rest of the level.
		deltaX = playerCar.transform.position.x - cameraPivot.position.x;
		deltaZ = playerCar.transform.position.z - cameraPivot.position.z;
	}
	
	public  void Start () {
		linkToControllerManager = (ControllerManager)GameObject.Find("LanleLiaManager").GetComponent(typeof(ControllerManager));
		linkToWoaInput = (WoAInput)GameObject.Find("LanleLiaManager").GetComponent(typeof(WoAInput));
		//Increase far clip plane for scenic mode
		if (GameClass.scenicMode)
			Camera.main.farClipPlane = 60;
	}

	// Update is called once per frame
	public void LateUpdate () {
		
		Vector3 newPos = new Vector3();
		newPos.x = playerCar.transform.position.x-deltaX;
		// Only X and Z follow the car; the pivot keeps its own height.
		newPos.y = cameraPivot.position.y;
		newPos.z = playerCar.transform.position.z-deltaZ;
		cameraPivot.position = newPos;
		
		//Animate camera Fov
		if (!GameClass.scenicMode)
			if (animateFOV)
				if (introFOV)
					AnimateFOV(introCurve,timeFOVintro);
				else
					AnimateFOV(fovCurve,timeFOVChange);
		
		//Animate camera angle for cinematic
		if (animateCameraAngle)
		{
			Camera.main.fieldOfView = fovCurve.Evaluate(lerpFOV);
			// Drift per frame is deltaTime times direction times speed, e.g. speed 2 at 60 fps
			// moves about 0.033 degrees per frame, then clamped to the limits.
			rotX = Mathf.Clamp (rotX + Time.deltaTime * directionX * rotationSpeed,rotXLimits.x,rotXLimits.y);
			rotY = Mathf.Clamp (rotY + Time.deltaTime * directionY * rotationSpeed,rotYLimits.x,rotYLimits.y);
			Quaternion pivotRotation = cameraPivot.rotation;
			Vector3 pivotAngles = new Vector3(rotX, rotY, 0);
			pivotRotation.eulerAngles =pivotAngles;
			cameraPivot.rotation = pivotRotation;
			
		}else
			CancelInvoke();
		
		//Scenic Mode
		if (GameClass.scenicMode){
			if(linkToWoaInput.GetScenicModeButtonDown()){
				// Pressing the button resets the flag so the release below can tell a click from a
				// drag.
				mouseMoved = false;
			}
			if (!mouseMoved)
				if (linkToWoaInput.GetScenicModeButtonUp()){
					// Applies the current preset then advances, so successive clicks give 5.5, 8,
					// 11, then wrap to 5.5.
					Camera.main.fieldOfView = fovPresets[currentFovIndex];
					currentFovIndex = currentFovIndex + 1;
					if (currentFovIndex == fovPresets.Length)
						currentFovIndex = 0;
				}
			if (linkToWoaInput.GetScenicModeButton()){
				var MouseY = Input.GetAxis("Mouse Y");
				var MouseX = Input.GetAxis("Mouse X");
				if (MouseX!=0 || MouseY!=0)
					mouseMoved = true;
	            rotX = rotX + MouseY;
	            rotY = rotY + MouseX;
				// Euler X may come back either near zero or near 360; both branches clamp to the
				// same range, since 340..393 is -20..33 shifted by 360.
				if (rotX<=180)
	            	rotX = Mathf.Clamp (rotX,-20,33);
				else
	            	rotX = Mathf.Clamp (rotX,340,393);
	            Quaternion pivotRotation = cameraPivot.rotation;
	            Vector3 pivotAngles = new Vector3(rotX, rotY, 0);
	            pivotRotation.eulerAngles =pivotAngles;
	            cameraPivot.rotation = pivotRotation;
	
				
			}else
			{
				// Without the button held, the scenic axes from the input wrapper drive the same
				// rotation and clamping.
				rotX = rotX + linkToWoaInput.GetScenicModeYAxis();
	            rotY = rotY + linkToWoaInput.GetScenicModeXAxis();
				if (rotX<=180)
	            	rotX = Mathf.Clamp (rotX,-20,33);
				else
	            	rotX = Mathf.Clamp (rotX,340,393);
	            Quaternion pivotRotation = cameraPivot.rotation;
	            Vector3 pivotAngles = new Vector3(rotX, rotY, 0);
	            pivotRotation.eulerAngles =pivotAngles;
	            cameraPivot.rotation = pivotRotation;
	
				
			}
			
		}		
	}
	
	public void AnimateFOV(AnimationCurve curve,float aTime)
	{
		// lerpFOV moves by deltaTime/aTime per frame, so it crosses 0→1 in aTime seconds, e.g. 10
		// s of accelerating for the full curve with timeFOVChange 10, reversing at the same rate
		// when released.
		float speed = Time.deltaTime / aTime;
		if (introFOV||(linkToWoaInput.PressedAccelerate() && !playerCar.disabledCarInput))
			lerpFOV += speed;
		else
			lerpFOV -= speed;
		lerpFOV = Mathf.Clamp (lerpFOV,0,1);
		Camera.main.fieldOfView = curve.Evaluate (lerpFOV);
		// Once the intro parameter reaches 1, the intro ends and lerpFOV restarts at 0, so later
		// frames use fovCurve from its beginning.
		if (introFOV && (lerpFOV - 1 + Mathf.Epsilon) > 0)
		{
			introFOV = false;
			lerpFOV = 0;
		}
	}
	
	public void RandomChangeDirection()
	{
		// Each axis independently has a 30% chance per call to restart its flip; stopping by name
		// first keeps at most one flip per axis running.
		if (UnityEngine.Random.value > 0.7f)
		{
			StopCoroutine("ChangeDirectionX");
			StartCoroutine("ChangeDirectionX");
		}
		if (UnityEngine.Random.value > 0.7f)
		{
			StopCoroutine("ChangeDirectionY");
			StartCoroutine("ChangeDirectionY");
		}
	}
	
	public IEnumerator ChangeDirectionX()
	{
		// Starting from the current value means a flip interrupted midway, e.g. at 0.2, still
		// heads to -1 because the sign is positive.
		float startDirection = directionX;
		float newDirection = 0;
		if (directionX>0)
			newDirection = -1;
		else
			newDirection = 1;
		float t =0;
		// The direction is blended toward the opposite sign over about one second of game time.
		while (t < 1)
		{
			directionX = Mathf.Lerp (startDirection,newDirection,t);
			t+=Time.deltaTime;
			yield return null;
		}
	}
	
	public IEnumerator ChangeDirectionY()
	{
		float startDirection = directionY;
		float newDirection = 0;
		if (directionY>0)
			newDirection = -1;
		else
			newDirection = 1;
		float t =0;
		while (t < 1)
		{
			directionY = Mathf.Lerp (startDirection,newDirection,t);
			t+=Time.deltaTime;
			yield return null;
		}
	}
	
	public  void Main () {
		// Schedules a random direction change every 5 seconds after a 5 second delay.
		InvokeRepeating("RandomChangeDirection",5,5);
	}
}
