using UnityEngine;
using LanleLia.Controller;

/// <summary>
/// The game's actions on top of the pad (ControllerManager) and the keyboard: accelerate is Cross
/// or Space, the selection is the left stick, the pad's arrows or the Up and Down keys, steering
/// the stick's other axis or the Left and Right keys, and the scenic camera is the mouse's left
/// button and the right stick.
/// </summary>
public class WoAInput : MonoBehaviour
{
	private ControllerManager controllerManager;

	void Awake()
	{
		controllerManager = GetComponent<ControllerManager>();
	}

	public bool PressedAccelerate()
	{
		return controllerManager.PressedCrossButton() || Input.GetKey(KeyCode.Space);
	}

	public bool TriggeredAccelerate()
	{
		return controllerManager.TriggeredCrossButton() || Input.GetKeyDown(KeyCode.Space);
	}

	public bool ReleasedAccelerate()
	{
		return controllerManager.ReleasedCrossButton() || Input.GetKeyUp(KeyCode.Space);
	}

	/// <summary>
	/// Positive moves the highlight up, negative down, 0 leaves it.
	/// </summary>
	public float GetSelection()
	{
		if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || controllerManager.PressedUpArrow())
			return 1f;
		if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || controllerManager.PressedDownArrow())
			return -1f;
		return controllerManager.LeftStick().y;
	}

	/// <summary>
	/// Positive steers right, negative left: the Left and Right keys (or A and D), else the left
	/// stick.
	/// </summary>
	public float GetSteering()
	{
		if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
			return 1f;
		if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
			return -1f;
		return controllerManager.LeftStick().x;
	}

	public bool GetScenicModeButton()
	{
		return Input.GetMouseButton(0) || controllerManager.PressedRightStick();
	}

	public bool GetScenicModeButtonDown()
	{
		return Input.GetMouseButtonDown(0) || controllerManager.TriggeredRightStick();
	}

	public bool GetScenicModeButtonUp()
	{
		return Input.GetMouseButtonUp(0) || controllerManager.ReleasedRightStick();
	}

	public float GetScenicModeXAxis()
	{
		return controllerManager.RightStick().x;
	}

	public float GetScenicModeYAxis()
	{
		return controllerManager.RightStick().y;
	}
}
