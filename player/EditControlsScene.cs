using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	/// <summary>The controls scene: the `b` component, whose DoneButton the Done button calls to go back to the menu.</summary>
	[Scene("EDITCONTROLS", 4)]
	public static class EditControlsScene
	{
		public static void Build()
		{
			GameObject canvas = Kit.UI("EditControlsCanvas");
			canvas.AddComponent<Canvas>();
			b back = canvas.AddComponent<b>();
			Button done = Kit.Button("Done", canvas.transform, back.DoneButton);
			done.GetComponentInChildren<TextMeshProUGUI>().text = "Done";
			Kit.Obj("EventSystem").AddComponent<EventSystem>().firstSelectedGameObject = done.gameObject;
		}
	}
}
