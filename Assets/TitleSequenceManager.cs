using System.Collections;
using LanleLia.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The opening titles CREDITS shows after the tutorial instead of the credits: one title at a
/// time, its heading read from TextManager by key and the names under it, faded in, held and
/// faded out; accelerate moves on to the fade out. After the last title the main menu loads.
/// </summary>
public class TitleSequenceManager : MonoBehaviour
{
	[System.NonSerialized]
	public static bool showTitles;
	public string[] titleKeys;
	public string[] titleNames;
	public CanvasGroup titleGroup;
	public TextMeshProUGUI headingText;
	public TextMeshProUGUI namesText;
	public float titleTime = 5f;
	public float fadeTime = 1f;
	public int titleIndex;

	/// <summary>
	/// Like Credits, the object stays active only when showTitles was set before this scene loaded.
	/// </summary>
	public void Awake()
	{
		gameObject.SetActive(showTitles);
	}

	public IEnumerator Start()
	{
		WoAInput woaInput = GameObject.Find("LanleLiaManager").GetComponent<WoAInput>();
		for (titleIndex = 0; titleIndex < titleKeys.Length; titleIndex++)
		{
			headingText.text = TextManager.GetInstance().GetText(titleKeys[titleIndex]);
			namesText.text = titleNames[titleIndex];
			float t = 0f;
			while (t < titleTime)
			{
				t += Time.deltaTime;
				// Accelerate starts the fade out from the alpha the title has reached.
				if (woaInput.TriggeredAccelerate() && t < titleTime - fadeTime)
				{
					t = titleTime - Mathf.Min(t, fadeTime);
				}
				titleGroup.alpha = Mathf.Clamp01(Mathf.Min(t, titleTime - t) / fadeTime);
				yield return null;
			}
		}
		SceneManager.LoadSceneAsync("MAINMENU");
	}
}
