/*
 * Fades a renderer's material alpha up or down each frame, as fadeIn and fadeOut set, and hides
 * the renderer once alpha falls below zero.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour 
{
	public float fadeSpeed = 0.3f;
	public Renderer fadePlane;
	public float alpha = 1f;
	public int fadeDir = -1;

	void Update ()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		
		// Tested before clamping, so disabling needs alpha to pass zero.
		if(alpha < 0f && fadePlane.enabled == true)
			fadePlane.enabled = false;
		else if(alpha > Mathf.Epsilon && fadePlane.enabled == false)
			fadePlane.enabled = true;
			
		alpha = Mathf.Clamp01(alpha);
		
		fadePlane.material.color = new Color(fadePlane.material.color.r, fadePlane.material.color.g, fadePlane.material.color.b, alpha);
	}

	public void fadeIn()
	{
		fadeDir = -1;
	}

	public void fadeOut()
	{
		fadeDir = 1;
	}

	void Start()
	{
		fadeIn();
	}
}
