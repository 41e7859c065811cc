using UnityEngine;

/// <summary>
/// Adds surf where rocks and decorations meet the water.
/// </summary>
public class FoamGenerator : MonoBehaviour
{
	public float waterHeight;

	public void AddRockFoam(GameObject roadBlock, Mesh foamMesh, float height)
	{
	}

	public void AddFoam(Renderer[] renderers)
	{
	}
}
