/*
 * Shows one dialogue choice. UpdateLine stores its code, text and priority and types the text out
 * through TypewriterEffect. Hide disables the text and background and clears them, and Show
 * re-enables them when the game isn't paused and retypes the stored line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Text;

[Serializable]
public partial class DialogueOption : MonoBehaviour
{
	public TextMeshProUGUI textObject;
	public string lineString;
	public string linecode;
	[HideInInspector] public bool stopType = false;
	public int priorityValue;
	public float typeDelay = 0.01f;
	public Image backgroundObject;
	public StringBuilder stringBuilder = new StringBuilder(50);

	public virtual bool UpdateLine(string code, string line, int priority)
	{
		if(MissionManager.debugDialogue) Debug.Log("Option: " + line);
		linecode = code;
		lineString = line;
		priorityValue = priority;
		TypewriterEffect(lineString);

		return true;
	}

	public virtual void Hide()
	{
		if (textObject.enabled == true){
			textObject.enabled = false;
			backgroundObject.enabled = false;
		} 
		Clear();
	}

	public virtual void Show()
	{
		if (textObject.enabled == false && !pauseMenu.paused){
                        textObject.enabled = true;
                        backgroundObject.enabled = true;
			StartCoroutine(ReType());
	        }
	}

	/// <summary>
	/// Sets stopType, clears the text and waits one frame before typing the stored line again.
	/// </summary>
	public virtual IEnumerator ReType()
	{
		stopType = true;
		Clear();
		yield return null;
		TypewriterEffect(lineString);
	}

	public virtual string GetLine()
	{
		return lineString;
	}

	public virtual string GetLinecode()
	{
		return linecode;
	}

	public virtual int GetPriority()
	{
		return priorityValue;
	}

	/// <summary>
	/// Empties both the displayed text and the builder used for typing.
	/// </summary>
	public virtual void Clear()
	{
    		textObject.text = string.Empty;
		stringBuilder.Remove(0, stringBuilder.Length);
  	}

	public virtual void Main()
	{
	}
}
