// Stand-in for the standard image effects and the camera add-ons the project uses
// (UnityStandardAssets.ImageEffects Grayscale and FastBloom, postVHSPro, MirrorReflection).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Grayscale : MonoBehaviour
	{
		void OnRenderImage(RenderTexture source, RenderTexture destination) { Graphics.Blit(source, destination); }
	}

	public class FastBloom : MonoBehaviour
	{
		void OnRenderImage(RenderTexture source, RenderTexture destination) { Graphics.Blit(source, destination); }
	}
}

/// <summary>VHS look effect; one component per look, told apart by fisheyeOn.</summary>
public class postVHSPro : MonoBehaviour
{
	public bool fisheyeOn;
	void OnRenderImage(RenderTexture source, RenderTexture destination) { Graphics.Blit(source, destination); }
}

/// <summary>Planar water reflection: which layers the water mirrors.</summary>
public class MirrorReflection : MonoBehaviour
{
	public LayerMask m_ReflectLayers = -1;
}
