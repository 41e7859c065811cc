using UnityEngine;

/// <summary>
/// Adds surf where rocks and decorations meet the water. The foam lies on the noReflections
/// layer, which the water leaves out of its reflection.
/// </summary>
public class FoamGenerator : MonoBehaviour
{
	public float waterHeight;
	public Material foamMaterial;
	/// <summary>
	/// How far a mesh may stand off the water and still meet it: decorations placed on the water
	/// come out a few thousandths above or below it.
	/// </summary>
	const float tolerance = 0.01f;

	/// <summary>
	/// Lays the block's foam strip (a mesh in the block's own space, so it follows a mirrored
	/// block) on the water at height.
	/// </summary>
	public void AddRockFoam(GameObject roadBlock, Mesh foamMesh, float height)
	{
		GameObject foam = NewFoam(foamMesh, roadBlock.transform);
		Vector3 position = foam.transform.position;
		position.y = height;
		foam.transform.position = position;
	}

	/// <summary>
	/// Rings each mesh that stands in the water at waterHeight with a flat foam patch a little
	/// wider than the mesh.
	/// </summary>
	public void AddFoam(Renderer[] renderers)
	{
		for (int i = 0; i < renderers.Length; i++)
		{
			Bounds bounds = renderers[i].bounds;
			if (bounds.min.y > waterHeight + tolerance || bounds.max.y < waterHeight - tolerance)
				continue;
			float x = bounds.extents.x * 1.3f;
			float z = bounds.extents.z * 1.3f;
			Mesh patch = new Mesh();
			patch.vertices = new Vector3[] { new Vector3(-x, 0, -z), new Vector3(-x, 0, z), new Vector3(x, 0, z), new Vector3(x, 0, -z) };
			patch.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
			patch.RecalculateBounds();
			GameObject foam = NewFoam(patch, null);
			foam.transform.position = new Vector3(bounds.center.x, waterHeight, bounds.center.z);
			foam.transform.parent = renderers[i].transform;
		}
	}

	private GameObject NewFoam(Mesh mesh, Transform parent)
	{
		GameObject foam = new GameObject("foam");
		foam.layer = LayerMask.NameToLayer("noReflections");
		if (parent != null)
			foam.transform.SetParent(parent, false);
		foam.AddComponent<MeshFilter>().sharedMesh = mesh;
		foam.AddComponent<MeshRenderer>().sharedMaterial = foamMaterial;
		return foam;
	}
}
