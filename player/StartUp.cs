/*
 * Creates the objects of the start-up scene. Create builds the manager object first and the
 * Wheelspedia second. The manager object and the Wheelspedia popup carry DontDestroy, but the
 * Wheelspedia root does not. CreateWheelspedia wires the Wheelspedia's fields to a tree of
 * content, categories, title and definition scroll views, a back button and a button prefab.
 */
using LanleLia.Controller;
using LanleLia.Online.Trophy;
using LanleLia.Save;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// The start-up scene's persistent objects: LanleLiaManager with the input, save and trophy
	/// managers and the SceneChange receiver, and the Wheelspedia with its UI and its popup.
	/// </summary>
	public static class StartUp
	{
		public static void Create()
		{
			Manager();
			CreateWheelspedia();
		}

		/// <summary>LanleLiaManager, also the prefab a development build's MBMDebug copies.</summary>
		public static GameObject Manager()
		{
			GameObject manager = Kit.Obj("LanleLiaManager");
			manager.AddComponent<DontDestroy>();
			ControllerManager controllers = manager.AddComponent<ControllerManager>();
			// The controller manager's Rewired prefab is made by passing an empty object to
			// Kit.Prefab.
			controllers.prefabReWired = Kit.Prefab(Kit.Obj("Rewired Input Manager"));
			Kit.Placeholders(controllers);
			manager.AddComponent<WoAInput>();
			manager.AddComponent<SaveManager>();
			manager.AddComponent<TrophyManager>();
			manager.AddComponent<DialogueSceneChange>();
			return manager;
		}

		/// <summary>The Wheelspedia with its popup (its popup field).</summary>
		public static Wheelspedia CreateWheelspedia()
		{
			GameObject popup = Kit.UI("WheelspediaPopup");
			popup.AddComponent<DontDestroy>();
			popup.AddComponent<Canvas>();
			TextMeshProUGUI popupText = Kit.Text("popupText", popup.transform);
			popupText.gameObject.AddComponent<ChangeFont>();

			GameObject root = Kit.UI("Wheelspedia");
			root.AddComponent<Canvas>();
			root.AddComponent<CanvasGroup>();
			Wheelspedia w = root.AddComponent<Wheelspedia>();
			w.popup = popup;
			w.popupText = popupText;
			GameObject content = Kit.UI("content", root.transform);
			w.content = content.transform;
			w.categoriesParent = Kit.UI("categories", content.transform).transform;
			w.titleScrollView = Kit.UI("titles", content.transform).AddComponent<ScrollRect>();
			w.titleScrollView.content = (RectTransform)Kit.UI("titleList", w.titleScrollView.transform).transform;
			// This is the same RectTransform that was just set as the title scroll view's content.
			w.titleContentRectTransform = w.titleScrollView.content;
			w.definitionScrollView = Kit.UI("definitionView", content.transform).AddComponent<ScrollRect>();
			w.definition = Kit.Text("definition", w.definitionScrollView.transform);
			Button back = Kit.Button("back", content.transform);
			w.backButton = back.GetComponentInChildren<TextMeshProUGUI>();
			w.backButton.gameObject.AddComponent<ChangeFont>();

			// The button prefab is built with no parent, and its text gets ChangeFont before the
			// button is handed to Kit.Prefab.
			Button prefab = Kit.Button("wheelspediaButton", null);
			prefab.GetComponentInChildren<TextMeshProUGUI>().gameObject.AddComponent<ChangeFont>();
			w.buttonPrefab = Kit.Prefab(prefab.gameObject);
			return w;
		}
	}
}
