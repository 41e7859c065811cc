/*
 * Blurs a camera's rendered image in two shader steps. The material is made on enable and
 * destroyed on disable. Update copies the inspector values into it each frame, and OnRenderImage
 * runs shader pass 3 and then pass 4, using a temporary texture between them.
 */
using UnityEngine;
namespace OptFX
{
[AddComponentMenu("OptFX/DOFBlur")]
public class DOFBlur : MonoBehaviour 
{
	public enum NumPasses {One, Two};
	Material mMaterial;
	public Shader Shader;
	Mesh mMesh;
	public NumPasses mNumPasses = NumPasses.Two;
	public float mCoverage = 1f;
	public Vector2 mFade = new Vector2(0.6f,1.7f);
	
	// Use this for initialization
	void OnEnable () 
	{
		// The material is built on each enable and is hidden from the scene and from saving, so
		// OnDisable is what destroys it.
		if(mMaterial == null)
		{
			mMaterial = new Material(Shader);
			mMaterial.hideFlags = HideFlags.HideAndDontSave;
		}
		
		mMesh = new Mesh();
		mMesh.Clear();
		Vector3[] vert = new Vector3[4];
		Vector2[] uvs = new Vector2[4];
		int[] indices = new int[6];
		
		vert[0].Set(-1f, -1f, 0f);
		vert[1].Set(-1f, 1f, 1f);
		vert[2].Set(1f, -1f, 0f);
		vert[3].Set(1f, 1f, 1f);
		
		uvs[0].Set(0f, 1f);
		uvs[1].Set(0f, 0f);
		uvs[2].Set(1f, 1f);
		uvs[3].Set(1f, 0f);
		
		indices[0] = 0;
		indices[1] = 1;
		indices[2] = 2;
		indices[3] = 2;
		indices[4] = 1;
		indices[5] = 3;
		
		mMesh.vertices = vert;
		mMesh.SetTriangles(indices,0);
		mMesh.uv = uvs;
	}
	
	void OnDisable()
	{
		if(mMaterial != null)
		{
			DestroyImmediate(mMaterial);
		}
		if(mMesh != null)
		{
			DestroyImmediate(mMesh);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mMaterial != null)
		{
			// Maps mCoverage to two shader values, the second always twice the first. At 1 both
			// are 0; at 0.5 the pair is (0.5, 1.0).
			Vector2 coverage = new Vector2(1f - mCoverage, (1f - mCoverage) * 2);
			mMaterial.SetVector("_Coverage", coverage);
			mMaterial.SetVector("_Fade", mFade);
		}
	}
	
	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if(mMaterial == null)
		{
			return;
		}
        
		// Source filtering is forced to bilinear for the passes and restored afterwards.
		FilterMode tmp_filter_mode = source.filterMode;
		source.filterMode = FilterMode.Bilinear;
       
		int width = source.width;
		int height = source.height;

		// Matches the source size and format, with no depth buffer, and must be released after the
		// second pass.
		RenderTexture temp1 = RenderTexture.GetTemporary(width,height,0,source.format);
		Graphics.Blit(source, temp1, mMaterial, 3);
		Graphics.Blit(temp1, destination, mMaterial, 4);
		source.filterMode = tmp_filter_mode;
        RenderTexture.ReleaseTemporary(temp1);
	}
}
}
