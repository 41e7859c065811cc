using UnityEngine;
using System.Collections.Generic;

public class MaterialPool : MonoBehaviour {
	private static bool debugLog = false;

	private static Dictionary<string, Material> cachedMaterials = new Dictionary<string, Material>();
	private static Shader unlitShader = null;

	private static Color emissionColor = new Color(0.09f, 0.09f, 0.09f);

	/// <summary>
	/// The cache is keyed only by texture name. A later call with the same name returns the first
	/// material made, even if currentMaterial or the texture is different.
	/// </summary>
	public static Material getMaterial(Texture texture, Material currentMaterial, bool scenicMode) {
		if (cachedMaterials.ContainsKey(texture.name)) {
			// found, then return
			Material debug = cachedMaterials[texture.name];
			// A non-scenic call switches emission off for everyone sharing it, and a scenic call
			// gives it back the emission of currentMaterial, as a new material would have.
			if (!scenicMode) {
				debug.SetColor("_EmissionColor", Color.black);
				debug.DisableKeyword("_EMISSION");
			} else {
				debug.SetColor("_EmissionColor", currentMaterial.GetColor("_EmissionColor"));
				debug.EnableKeyword("_EMISSION");
			}
			return debug;
		}

		// if not found, add one
		Material temp = new Material(currentMaterial);
		temp.mainTexture = texture;
		if (!scenicMode) {
			temp.SetColor("_EmissionColor", Color.black);
			temp.DisableKeyword("_EMISSION");
		}

		cachedMaterials.Add(texture.name, temp);

		if (debugLog) { Debug.Log("MaterialPool: created new material " + texture.name); }
		return temp;
	}
}
