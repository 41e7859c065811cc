/*
 * On start, caches the button's label (TextMeshPro first, falling back to legacy UI Text), the
 * canvas renderer of its target graphic, and any child horizontal layout group with its starting
 * left padding.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class ButtonSelector : MonoBehaviour
{
	public ButtonSelector()
	{
		oldText = string.Empty;
	}

	public bool moveButton;

	private TextMeshProUGUI text;

	private UnityEngine.UI.Text uiText;

	private CanvasRenderer canvasRenderer;

	private HorizontalLayoutGroup horizontalLayoutGroup;

	private string oldText;

	private int startingPadding;

	public virtual void Start()
	{
		text = (TextMeshProUGUI)GetComponentInChildren(typeof(TextMeshProUGUI));
		if (text == null)
		{
			uiText = (UnityEngine.UI.Text)GetComponentInChildren(typeof(UnityEngine.UI.Text));
		}
		// Requires a Button on this object with a target graphic assigned; otherwise this chain
		// throws.
		canvasRenderer = ((Button)GetComponent(typeof(Button))).targetGraphic.canvasRenderer;
		horizontalLayoutGroup = (HorizontalLayoutGroup)GetComponentInChildren(typeof(HorizontalLayoutGroup));
		if (horizontalLayoutGroup != null)
		{
			// With no layout group, startingPadding keeps its default of 0.
			startingPadding = horizontalLayoutGroup.padding.left;
		}
	}

	public virtual void Main()
	{
	}
}
