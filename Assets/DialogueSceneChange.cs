using UnityEngine;

/// <summary>
/// The SceneChange receiver on LanleLiaManager. When a line the dialogue plays carries a scene
/// (LinecodeManager.GetSceneByLinecode), dialogueSystem sends it here once both lines are typed,
/// in place of its closing pause; the level's LinecodeManager goes on in that scene, so the
/// options the dialogue offers next are that scene's lines.
/// </summary>
public class DialogueSceneChange : MonoBehaviour
{
	void SceneChange(string sScene)
	{
		FindObjectOfType<LinecodeManager>().SetCurrentScene(sScene);
	}
}
