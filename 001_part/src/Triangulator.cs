using UnityEngine;

/// <summary>
/// Triangulates the polygon RoadGenerator hands it; not written yet.
/// </summary>
public class Triangulator : MonoBehaviour
{
	private Vector2[] points = new Vector2[0];

	public void initTriangulator(Vector2[] polygon)
	{
		points = polygon;
	}

	public int[] Triangulate()
	{
		return new int[0];
	}
}
