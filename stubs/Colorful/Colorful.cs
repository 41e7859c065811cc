// Stand-in for the Colorful image-effects plug-in (Colorful): the effect base and the Kuwahara filter.
using UnityEngine;

namespace Colorful
{
	public abstract class BaseEffect : MonoBehaviour
	{
		public Shader Shader;
		Material material;

		/// <summary>The effect's material, made from its shader on first use.</summary>
		public Material Material
		{
			get
			{
				if (material == null) material = new Material(Shader != null ? Shader : new Shader("Hidden/" + GetType().Name));
				return material;
			}
		}

		protected virtual void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			Graphics.Blit(source, destination, Material);
		}
	}

	/// <summary>Kuwahara painting filter.</summary>
	public class Kuwahara : BaseEffect
	{
		public int Radius = 3;

		protected override void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			Material.SetFloat("_Radius", Radius);
			Graphics.Blit(source, destination, Material);
		}
	}
}
