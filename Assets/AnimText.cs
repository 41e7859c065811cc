/*
 * Each frame adds elapsed time to t, and once t passes frequency (0.5 seconds by default) the logo
 * shows a random sprite and t restarts at zero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AnimText : MonoBehaviour
{
	public AnimText()
	{
		frequency = 0.5f;
	}

	public Sprite[] spritesSR;

	public UnityEngine.UI.Image logo;

	public float frequency;

	public float t;

	public virtual void Update()
	{
		t += Time.deltaTime;
		if (!(t > frequency))
		{
			return;
		}
		AnimateLogo();
		t = 0f;
	}

	public virtual void AnimateLogo()
	{
		// The integer Range excludes its upper bound, so every index is valid, but an empty array
		// throws here.
		logo.sprite = spritesSR[UnityEngine.Random.Range(0, spritesSR.Length)];
	}

	public virtual void Main()
	{
	}
}
