/*
 * Turns to the main camera's rotation and picks its texture by hitchIndex once, in Awake.
 */
using UnityEngine;

public class HitchHiker : MonoBehaviour 
{
	public Texture2D[] hitchTextures;
	public Renderer hitchMesh;
	public int hitchIndex;

	// Use this for initialization
	void Awake () 
	{
		transform.rotation = Camera.main.transform.rotation;
		hitchMesh.material.mainTexture = hitchTextures[hitchIndex];
	}

}
