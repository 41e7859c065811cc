// Stand-in for TextMesh Pro (TMPro): UI text components and font assets.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_FontAsset : Object { }

	public abstract class TMP_Text : MaskableGraphic
	{
		[SerializeField] protected string m_text = "";
		public TMP_FontAsset font;
		public float fontSize = 36f;

		public string text { get { return m_text; } set { m_text = value ?? ""; } }
		public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
	}

	public class TextMeshProUGUI : TMP_Text { }
}
