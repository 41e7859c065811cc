using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cuts the simple polygon RoadGenerator hands it (its outline in order, either way round) into
/// triangles by clipping ears. The triangles come out clockwise, so a mesh laid on the ground
/// from x and z faces up.
/// </summary>
public class Triangulator : MonoBehaviour
{
	private Vector2[] points = new Vector2[0];

	public void initTriangulator(Vector2[] polygon)
	{
		points = polygon;
	}

	/// <summary>
	/// Three indices a triangle; a polygon that crosses itself stops being cut where no ear is
	/// left, so part of it stays open.
	/// </summary>
	public int[] Triangulate()
	{
		List<int> triangles = new List<int>();
		List<int> left = new List<int>();
		bool clockwise = Area() < 0;
		for (int i = 0; i < points.Length; i++)
			left.Add(clockwise ? i : points.Length - 1 - i);

		// Each ear cut restarts the count; a full turn with no ear means there is none.
		int tries = left.Count;
		int v = 0;
		while (left.Count > 2 && tries > 0)
		{
			int a = left[(v + left.Count - 1) % left.Count];
			int b = left[v];
			int c = left[(v + 1) % left.Count];
			if (IsEar(a, b, c, left))
			{
				triangles.Add(a);
				triangles.Add(b);
				triangles.Add(c);
				left.RemoveAt(v);
				tries = left.Count;
				if (v == left.Count)
					v = 0;
			}
			else
			{
				tries--;
				v = (v + 1) % left.Count;
			}
		}
		return triangles.ToArray();
	}

	/// <summary>
	/// Twice the signed area: positive when the outline runs anticlockwise.
	/// </summary>
	private float Area()
	{
		float area = 0;
		for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
			area += points[j].x * points[i].y - points[i].x * points[j].y;
		return area;
	}

	private static float Cross(Vector2 a, Vector2 b, Vector2 c)
	{
		return (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
	}

	/// <summary>
	/// A clockwise corner with no other point of the outline inside or on its triangle.
	/// </summary>
	private bool IsEar(int a, int b, int c, List<int> left)
	{
		Vector2 pa = points[a], pb = points[b], pc = points[c];
		if (Cross(pa, pb, pc) >= 0)
			return false;
		foreach (int p in left)
		{
			if (p == a || p == b || p == c)
				continue;
			Vector2 pp = points[p];
			if (Cross(pa, pb, pp) <= 0 && Cross(pb, pc, pp) <= 0 && Cross(pc, pa, pp) <= 0)
				return false;
		}
		return true;
	}
}
