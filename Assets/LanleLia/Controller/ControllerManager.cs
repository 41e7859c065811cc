/*
 * Wraps one Rewired player behind per-button queries and drives gamepad rumble from an animation
 * curve. Awake spawns the Rewired prefab and resolves the player by playerId, and every input
 * query then reads that player, so none may run before Awake. Each button has Pressed, Triggered
 * and Released forms, which call GetButton, GetButtonDown and GetButtonUp, with Cross and Circle
 * swapped when useJapanStyleControl is set. Vibration runs on a timer: DoVibrate stores the curve
 * and timing in shared fields and repeats DoVibrateRoutine every dt seconds. Each tick advances
 * time and sets motor strength until StopVibration schedules StopVibrationRoutine, which cancels
 * the timer and silences the joysticks.
 */
using Rewired;
using UnityEngine;
using LanleLia.Save;

namespace LanleLia.Controller
{
	public class ControllerManager : MonoBehaviour
	{
		/// <summary>
		/// When true, the Cross and Circle query methods read each other's Rewired action; Start
		/// resets it to false.
		/// </summary>
		public bool useJapanStyleControl = false;
		public bool useInvertedR1AndR2 = false;

		//WiiU
		[Header("WiiU Parameters")]
		public bool useClassicController = false;
		public bool useProController = false;

		//Standalone
		[Header("Standalone Parameters")]
		public GameObject prefabReWired;
		/// <summary>
		/// Read once in Awake by ReInput.players.GetPlayer; changing it later does not re-resolve
		/// player.
		/// </summary>
		public int playerId = 0; //Rewired Player

		// Rewired Player
		public Rewired.Player player;
		/// <summary>
		/// Fallback curve that DoVibrate uses when it is passed a null curve.
		/// </summary>
		public AnimationCurve vibrate_animCurvePreset;
		private AnimationCurve vibrate_animCurve;
		/// <summary>
		/// Elapsed vibration time, advanced by vibrate_dt each tick and divided by vibrate_time to
		/// get the curve position.
		/// </summary>
		private float vibrate_t;
		private float vibrate_dt;
		private float vibrate_time;
		/// <summary>
		/// Set by DoVibrate and cleared by StopVibrationRoutine; ticks that see it false leave the
		/// motors alone.
		/// </summary>
		private bool  vibration_on;

		private void Awake() {
			// The prefab is spawned before the player lookup below, and the lookup reads
			// ReInput.players.
			GameObject.Instantiate(prefabReWired);
			// find the player
            player = ReInput.players.GetPlayer(playerId);
		}

		private void Start()
		{
			// Overrides any value set in the inspector, so the Cross/Circle swap stays off unless
			// code enables it after Start.
			useJapanStyleControl = false;
		}

		private void Update()
		{

		}

		//Is the Pad Connected
		public bool PadIsConnected() {
			bool isPadConnected = false;
			// A pad counts as connected while a joystick is assigned to the player.
			isPadConnected = player.controllers.joystickCount > 0;

			return isPadConnected;
		}


		//////////////////////////
		// Any Button Triggered //
		//////////////////////////
		 
		public bool AnyButtonTriggered() {

			// Only the most recently used controller is checked, so a gamepad left idle while
			// another device was used is ignored.
			Rewired.Controller lastActivatedController = player.controllers.GetLastActiveController();
			if (lastActivatedController != null) {
				// Mouse and keyboard activity never counts; a key press makes the keyboard the
				// last active controller, and the method returns false.
				if (!(lastActivatedController.type == ControllerType.Mouse || lastActivatedController.type == ControllerType.Keyboard)) {
					// A button pressed this frame or any nonzero left-stick magnitude is enough to
					// return true.
					if (lastActivatedController.GetAnyButtonDown() || player.GetAxis2D("LeftStickHorizontal", "LeftStickVertical").magnitude > 0f) {
						return true;
					}
				}
			}
			return false;
		}

		////////////////
		// VIBRATIONS //
		////////////////
		// time = duration in seconds
		// dt 	= delta time
		public void DoVibrate (AnimationCurve curve, float time, float dt) {
			// Removes every pending Invoke on this component, including an earlier run's ticks and
			// a queued stop, so a new call replaces the old run instead of overlapping it.
			CancelInvoke ();

			// Vibration only starts when the saved "Vibration" value is 0; any other value leaves
			// it off.
			if (SaveMap.GetInt("Vibration") == 0) {

				vibration_on = true;

				if(curve != null){
					vibrate_animCurve = curve;
				}else{
					vibrate_animCurve = vibrate_animCurvePreset;
				}	
				// Example: with time 1 and dt 0.1, the ticks sample the curve at 0.1, 0.2 and so
				// on, and once the running sum passes 1 the tick calls StopVibration.
				vibrate_t = 0;
				vibrate_dt = dt;
				vibrate_time = time;	

				// The routine is called by its name string, so renaming DoVibrateRoutine breaks
				// this without a compile error; the first tick runs at once, then every dt
				// seconds.
				InvokeRepeating("DoVibrateRoutine", 0f, dt);
			}	
		}

		void DoVibrateRoutine () {
			// Rechecked on each tick, so turning the setting off mid-run stops further motor
			// updates.
			if (SaveMap.GetInt("Vibration") == 0) {
				
				// Each joystick that supports vibration gets the same curve sample on both motors.
				if (vibration_on) {
					
					// increment are T variable with the time increment
					vibrate_t += vibrate_dt;
					// check if the time has finished
					if (vibrate_t > vibrate_time) {
						// This only schedules the stop 0.1 s later, so this tick still sets the
						// motors with a ratio above 1, and later ticks call StopVibration again
						// until the cancel runs.
						StopVibration();
					}

					// get the devices
					foreach (Joystick joystick in player.controllers.Joysticks) {
						// check to not access a device that doesn't support vibration
						if (!(joystick.supportsVibration)) continue;

						// set the vibration value on each motor of the device
						joystick.SetVibration (
							vibrate_animCurve.Evaluate(vibrate_t / vibrate_time),
							vibrate_animCurve.Evaluate(vibrate_t / vibrate_time)
						);
					}

				}
			}
			return;
		}


		//	Stop the vibration
		public void StopVibration () {
			// Delays the real stop by 0.1 s; the string must match the StopVibrationRoutine name.
			Invoke ("StopVibrationRoutine", 0.1f);
          
		}

		public void StopVibrationRoutine () {
			// Clears the repeating tick and any other pending Invoke here, before every joystick's
			// motors are stopped.
			CancelInvoke ();
			vibration_on = false;
			foreach (Joystick joystick in player.controllers.Joysticks) {
				joystick.StopVibration ();
			}
			return;
		}

		public void PadLight (int r, int g, int b) {}
		public void PadLightReset () {}


		/// <summary>
		/// Pressed matches GetButton (held), Triggered matches GetButtonDown (this frame), and
		/// Released matches GetButtonUp.
		/// </summary>
		public enum ArrowStatus {
			Pressed,
			Triggered,
			Released,
			NotPressed
		}

		/// <summary>
		/// Same four states as ArrowStatus, kept as a separate type.
		/// </summary>
		public enum FingerStatus {
			Pressed,
			Triggered,
			Released,
			NotPressed
		}


		// Cross Button
		public bool PressedCrossButton () {
			bool isPressed = false;
			// With the Japan-style layout the confirm buttons swap, so the Cross queries read the
			// "Circle" action.
			if (useJapanStyleControl) {
				isPressed = player.GetButton ("Circle");
			} else {
				isPressed = player.GetButton ("Cross");
			}

			return isPressed;
		}

		public bool TriggeredCrossButton () {
			bool isTriggered = false;
			if (useJapanStyleControl) {
				isTriggered = player.GetButtonDown ("Circle");	
			} else {
				isTriggered = player.GetButtonDown ("Cross");			
			}

			return isTriggered;	
		}

		public bool ReleasedCrossButton () {
			bool isReleased = false;
			if (useJapanStyleControl) {
				isReleased = player.GetButtonUp("Circle");			
			} else {
				isReleased = player.GetButtonUp("Cross");
			}
			
			return isReleased;
		}


		// Circle Button
		public bool PressedCircleButton () {
			bool isPressed = false;
			// Mirror of the Cross swap: here the "Cross" action is read when useJapanStyleControl
			// is set.
			if (useJapanStyleControl) {
				isPressed = player.GetButton ("Cross");
			} else {
				isPressed = player.GetButton ("Circle");
			}

			return isPressed;
		}

		public bool TriggeredCircleButton () {
			bool isTriggered = false;
			if (useJapanStyleControl) {
				isTriggered = player.GetButtonDown ("Cross");			
			} else {
				isTriggered = player.GetButtonDown ("Circle");
			}

			return isTriggered;	
		}

		public bool ReleasedCircleButton () {
			bool isReleased = false;
			if (useJapanStyleControl) {
				isReleased = player.GetButtonUp ("Cross");			
			} else {
				isReleased = player.GetButtonUp ("Circle");			
			}
			
			return isReleased;
		}


		// Triangle Button
		public bool PressedTriangleButton() {
			bool isPressed = false;
			// Triangle and Square are read directly and are not affected by useJapanStyleControl.
			isPressed = player.GetButton ("Triangle");

			return isPressed;
		}

		public bool TriggeredTriangleButton () {
			bool isTriggered = false;
			isTriggered = player.GetButtonDown ("Triangle");

			return isTriggered;	
		}

		public bool ReleasedTriangleButton () {
			bool isReleased = false;
			isReleased = player.GetButtonUp ("Triangle");
			
			return isReleased;
		}


		// Square Button
		public bool PressedSquareButton () {
			bool isPressed = false;
			isPressed = player.GetButton ("Square");


			return isPressed;
		}

		public bool TriggeredSquareButton () {
			bool isTriggered = false;
			isTriggered = player.GetButtonDown ("Square");

			return isTriggered;	
		}

		public bool ReleasedSquareButton () {
			bool isReleased = false;
			isReleased = player.GetButtonUp ("Square");
			
			return isReleased;
		}

		// Left Stick
		public Vector2 LeftStick()
		{
			// Each component comes from its own Rewired axis action, horizontal into x and
			// vertical into y.
			Vector2 LeftStickAnalog = Vector2.zero;

			LeftStickAnalog.x = player.GetAxis ("LeftStickHorizontal");
			LeftStickAnalog.y = player.GetAxis ("LeftStickVertical");

			return LeftStickAnalog;
		}

		// Right Stick
		public Vector2 RightStick()
		{
			// Built the same way as LeftStick, using the right-stick actions.
			Vector2 RightStickAnalog = Vector2.zero;
			RightStickAnalog.x = player.GetAxis ("RightStickHorizontal");
			RightStickAnalog.y = player.GetAxis ("RightStickVertical");

			return RightStickAnalog;
		}

		public bool PressedLeftStick () {
			bool isPressed = false;

			// The stick click is the "LeftStick" button action, separate from the stick's axis
			// actions.
			isPressed = player.GetButton ("LeftStick");

			return isPressed;
		}

		public bool TriggeredLeftStick () {
			bool isTriggered = false;
			isTriggered = player.GetButtonDown ("LeftStick");

			return isTriggered;	
		}

		public bool ReleasedLeftStick () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("LeftStick");
			
			return isReleased;
		}

		public bool PressedRightStick () {
			bool isPressed = false;

			isPressed = player.GetButton ("RightStick");

			return isPressed;
		}

		public bool TriggeredRightStick () {
			bool isTriggered = false;
			isTriggered = player.GetButtonDown ("RightStick");

			return isTriggered;	
		}

		public bool ReleasedRightStick () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("RightStick");
			
			return isReleased;
		}

		public bool PressedLeftShoulder () {
			bool isPressed = false;
			// The shoulders are digital buttons, while LeftTrigger and RightTrigger return analog
			// axis values.
			isPressed = player.GetButton ("LeftShoulder"); 

			return isPressed;
		}

		public bool TriggeredLeftShoulder () {
			bool isTriggered = false;
			isTriggered = player.GetButtonDown ("LeftShoulder");

			return isTriggered;	
		}

		public bool ReleasedLeftShoulder () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("LeftShoulder");
			
			return isReleased;
		}

		public bool PressedRightShoulder () {
			bool isPressed = false;
			isPressed = player.GetButton ("RightShoulder");

			return isPressed;
		}

		public bool TriggeredRightShoulder () {
			bool isTriggered = false;
			isTriggered = player.GetButtonDown ("RightShoulder");

			return isTriggered;	
		}

		public bool ReleasedRightShoulder () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("RightShoulder");
			
			return isReleased;
		}

		public float LeftTrigger () {
			float LTrigger = 0f;

			// Returns the Rewired axis value as is, with no press threshold applied here.
			LTrigger = player.GetAxis ("LeftTrigger");

			return LTrigger;
		}

		public float RightTrigger () {
			float RTrigger = 0f;

			RTrigger = player.GetAxis ("RightTrigger");

			return RTrigger;
		}

		public bool PressedUpArrow () {
			bool isPressed = false;
			// The D-pad directions are their own button actions and do not depend on the stick
			// axes.
			isPressed = player.GetButton ("UpArrow");

			return isPressed;
		}

		public bool TriggeredUpArrow () {
			bool isTriggered = false;

			isTriggered = player.GetButtonDown ("UpArrow");    

			return isTriggered;	
		}

		public bool ReleasedUpArrow () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("UpArrow");    
			
			return isReleased;
		}


		public bool PressedDownArrow () {
			bool isPressed = false;
			isPressed = player.GetButton ("DownArrow");   

			return isPressed;
		}

		public bool TriggeredDownArrow () {
			bool isTriggered = false;

			isTriggered = player.GetButtonDown ("DownArrow");    

			return isTriggered;	
		}

		public bool ReleasedDownArrow () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("DownArrow");   
			
			return isReleased;
		}
		public bool PressedLeftArrow () {
			bool isPressed = false;

			isPressed = player.GetButton ("LeftArrow");    

			return isPressed;
		}

		public bool TriggeredLeftArrow () {
			bool isTriggered = false;

			isTriggered = player.GetButtonDown ("LeftArrow");    

			return isTriggered;	
		}

		public bool ReleasedLeftArrow () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("LeftArrow");    
			
			return isReleased;
		}

		public bool PressedRightArrow () {
			bool isPressed = false;

			isPressed = player.GetButton ("RightArrow");   

			return isPressed;
		}

		public bool TriggeredRightArrow () {
			bool isTriggered = false;

			isTriggered = player.GetButtonDown ("RightArrow");    

			return isTriggered;	
		}

		public bool ReleasedRightArrow () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("RightArrow");   
			
			return isReleased;
		}

		public bool PressedPauseButton () {
			bool isPressed = false;
			// Pause follows the same held, down and up pattern as the other buttons.
			isPressed = player.GetButton ("Pause");   

			return isPressed;
		}

		public bool TriggeredPauseButton () {
			bool isTriggered = false;

			isTriggered = player.GetButtonDown ("Pause");    

			return isTriggered;	
		}

		public bool ReleasedPauseButton () {
			bool isReleased = false;

			isReleased = player.GetButtonUp ("Pause");   
			
			return isReleased;
		}


		// Not Compatible Yet
		public bool AEngageXboxOne () {
			// Always returns false.
			bool isOK = false;

			return isOK;
		}

		// Not Compatible Yet
		public bool BEngageXboxOne () {
			// Always returns false.
			bool isOK = false;

			return isOK;
		}
	}
}
