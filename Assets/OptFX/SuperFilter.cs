/*
 * Applies a one-pass colour adjustment to a camera's rendered image. Update pushes chromatic
 * shift, brightness, contrast, per-channel bias and a black-and-white amount into the material
 * each frame, and OnRenderImage blits through pass 0.
 */
using UnityEngine;
namespace OptFX
{
[AddComponentMenu("OptFX/SuperFilter")]
public class SuperFilter : MonoBehaviour 
{
	Material mMaterial;
	public Shader Shader;
	public float mContrast = 1;
	public float mChromeShift = 0;
	public float mBrightness = 0;
	public float mRedBias = 0;
	public float mGreenBias = 0;
	public float mBlueBias = 0;
	public float mBlackWhite = 0;
	
	// Use this for initialization
	void OnEnable () 
	{
		if(mMaterial == null)
		{
			mMaterial = new Material(Shader);
			mMaterial.hideFlags = HideFlags.HideAndDontSave;
		}
	}
	
	void OnDisable()
	{
		if(mMaterial != null)
		{
			DestroyImmediate(mMaterial);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mMaterial != null)
		{
			mMaterial.SetFloat("_ChromaticShift", mChromeShift);
			mMaterial.SetFloat("_Brightness", mBrightness);
			mMaterial.SetFloat("_Contrast", mContrast);
			// Only a positive mBlackWhite turns the BlackWhite keyword on. Zero or negative turns
			// it off and leaves _BlackWhite at its last value.
			if(mBlackWhite > 0)
			{
				mMaterial.EnableKeyword("BlackWhite");
				mMaterial.SetFloat("_BlackWhite", mBlackWhite);
			}
			else
				mMaterial.DisableKeyword("BlackWhite");
			Vector3 colorshift = new Vector3(mRedBias, mGreenBias, mBlueBias);
			mMaterial.SetVector("_ColorShift", colorshift);
		}
	}
	
	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		// With no material the method returns without writing to destination.
		if(mMaterial == null)
		{
			return;
		}
        
		Graphics.Blit(source, destination, mMaterial,0);
	}
}
}
