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
			Material cached = cachedMaterials[texture.name];
			// A non-scenic call switches emission off for everyone sharing it, and a scenic call
			// gives it back the emission of currentMaterial, as a new material would have.
			if (!scenicMode) {
				cached.SetColor("_EmissionColor", Color.black);
				cached.DisableKeyword("_EMISSION");
			} else {
				cached.SetColor("_EmissionColor", currentMaterial.GetColor("_EmissionColor"));
				cached.EnableKeyword("_EMISSION");
			}
			return cached;
		}

		// if not found, add one
		Material material = new Material(currentMaterial);
		material.mainTexture = texture;
		if (!scenicMode) {
			material.SetColor("_EmissionColor", Color.black);
			material.DisableKeyword("_EMISSION");
		}

		cachedMaterials.Add(texture.name, material);

		if (debugLog) { Debug.Log("MaterialPool: created new material " + texture.name); }
		return material;
	}
}
