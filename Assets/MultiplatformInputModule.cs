using UnityEngine;
using UnityEngine.EventSystems;
using LanleLia.Controller;

/// <summary>
/// The event system's input module; it keeps whether the last input came from a pad or from the
/// keyboard and mouse, which the menus read for their button prompts.
/// </summary>
public class MultiplatformInputModule : BaseInputModule
{
	public enum ControlStatus
	{
		CONTROLLER,
		KEYBOARD
	}

	public ControlStatus m_controlStatus = ControlStatus.KEYBOARD;

	private ControllerManager controllerManager;

	void Update()
	{
		if (controllerManager == null)
		{
			GameObject lanleLiaManager = GameObject.Find("LanleLiaManager");
			if (lanleLiaManager == null)
				return;
			controllerManager = lanleLiaManager.GetComponent<ControllerManager>();
		}
		if (controllerManager.AnyButtonTriggered())
			m_controlStatus = ControlStatus.CONTROLLER;
		else if (Input.anyKeyDown || Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0)
			m_controlStatus = ControlStatus.KEYBOARD;
	}
}
