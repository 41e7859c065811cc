/*
 * Switches a TextMeshPro label between the assigned Arial font and whatever font it had at first.
 */
using System;
using TMPro;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChangeFont : MonoBehaviour
{
	public ChangeFont()
	{
	}

	public TMP_FontAsset fontArial;

	private TMP_FontAsset fontNormal;

	private TextMeshProUGUI text;

	public virtual void Start()
	{
		Initialize();
	}

	private void Initialize()
	{
		// Runs lazily, so the font changes work even before Start, and fontNormal is captured only
		// once, before any swap.
		if (text == null)
		{
			text = (TextMeshProUGUI)GetComponent(typeof(TextMeshProUGUI));
			fontNormal = text.font;
		}
	}

	public virtual void ChangeFontToArial()
	{
		Initialize();
		text.font = fontArial;
	}

	public virtual void ChangeFontToNormal()
	{
		Initialize();
		text.font = fontNormal;
	}

	public virtual void Main()
	{
	}
}
