/*
 * Applies user options: Awake turns off the Kuwahara effect above quality level 1 and reapplies
 * the mute state kept in a static flag across scene loads. The sensitivity slider is loaded from
 * SaveMap and its value is saved back every frame, M toggles audio, and OnClick deletes all saves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LanleLia.Save;

[Serializable]
public class Options : MonoBehaviour {
	public float mSensitivity = 1f;
	public Slider sensitivitySlider;
	public Button deleteButton;
	public Colorful.Kuwahara kuwahara;
	public static bool audioIsOff;
	
	public void Awake()
	{
		var gpu = SystemInfo.graphicsDeviceVendor.ToLower();
		if (QualitySettings.GetQualityLevel()>1)
			kuwahara.enabled = false;
		if (audioIsOff)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
	}
	
	public void Start () {
		sensitivitySlider.value = SaveMap.GetFloat("MouseSensitivity",1);
	}
	
	// Update is called once per frame
	public void Update () {
		mSensitivity = sensitivitySlider.value;
		SaveMap.SetFloat("MouseSensitivity",mSensitivity);
		if (Input.GetKeyDown (KeyCode.M))
		{
			AudioListener.pause = !AudioListener.pause;
			// The static flag mirrors the pause so Awake in the next scene can restore it.
			audioIsOff = !audioIsOff;
		}
	}
	
	public void OnClick()
	{
		SaveMap.DeleteAll();
		Debug.Log ("Saves deleted");
	}
	
	public void SetOptions()
	{
		SaveMap.SetFloat("MouseSensitivity",mSensitivity);
	}
	
	public  void Main () {
	}
}
