/*
 * Blits each rendered frame through the effect material.
 */
using UnityEngine;

namespace Colorful
{
	[ExecuteInEditMode]
	public class KuwaharaFixed : BaseEffect
	{
		protected override void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			// One texel in UV units, e.g. 1/1920 for a 1920-pixel-wide source.
			Material.SetVector("_PSize", new Vector2(1.0f / source.width, 1.0f / source.height));
			Graphics.Blit(source, destination, Material);
		}
	}
}
