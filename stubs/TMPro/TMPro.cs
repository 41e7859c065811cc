// Stand-in for TextMesh Pro (TMPro): UI text components and font assets.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_FontAsset : Object { }

	public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516 }

	public abstract class TMP_Text : MaskableGraphic
	{
		[SerializeField] protected string m_text = "";
		public TMP_FontAsset font;
		public float fontSize = 36f;
		public int maxVisibleCharacters = 99999;
		public TextAlignmentOptions alignment = TextAlignmentOptions.TopLeft;
		public bool enableWordWrapping = true;

		public string text { get { return m_text; } set { m_text = value ?? ""; } }
		public void SetText(string t) { text = t; }
		public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
	}

	public class TextMeshProUGUI : TMP_Text { }

	public class TextMeshPro : TMP_Text { }
}
