// Stand-in for LeanTween's spline (LTSpline): a Catmull-Rom spline through the given points, whose
// first and last points only shape the ends, walked by a ratio of its length.
using UnityEngine;

public class LTSpline
{
	public Vector3[] pts;
	readonly float[] lengths;
	/// <summary>Where each segment ends, summed once, for a binary search.</summary>
	readonly float[] ends;
	public float distance;

	public LTSpline(params Vector3[] pts)
	{
		this.pts = pts;
		int segments = Mathf.Max(0, pts.Length - 3);
		lengths = new float[segments];
		ends = new float[segments];
		for (int s = 0; s < segments; s++)
		{
			Vector3 prev = Segment(s, 0f);
			for (int k = 1; k <= 10; k++)
			{
				Vector3 p = Segment(s, k / 10f);
				lengths[s] += (p - prev).magnitude;
				prev = p;
			}
			distance += lengths[s];
			ends[s] = distance;
		}
	}

	Vector3 Segment(int s, float t)
	{
		Vector3 a = pts[s], b = pts[s + 1], c = pts[s + 2], d = pts[s + 3];
		float t2 = t * t, t3 = t2 * t;
		return 0.5f * (2f * b + (c - a) * t + (2f * a - 5f * b + 4f * c - d) * t2 + (3f * b - a - 3f * c + d) * t3);
	}

	/// <summary>The point at a ratio 0..1 of the spline's length.</summary>
	public Vector3 point(float ratio)
	{
		if (lengths.Length == 0) return pts.Length > 0 ? pts[Mathf.Min(1, pts.Length - 1)] : Vector3.zero;
		float want = Mathf.Clamp01(ratio) * distance;
		int s = System.Array.BinarySearch(ends, want);
		if (s < 0) s = Mathf.Min(~s, ends.Length - 1);
		if (s > 0) want -= ends[s - 1];
		return Segment(s, lengths[s] > 0 ? Mathf.Clamp01(want / lengths[s]) : 0f);
	}

	public void place(Transform t, float ratio) { place(t, ratio, Vector3.up); }

	/// <summary>Moves the transform to the point at ratio, facing along the spline.</summary>
	public void place(Transform t, float ratio, Vector3 worldUp)
	{
		t.position = point(ratio);
		ratio += 0.001f;
		if (ratio <= 1f) t.LookAt(point(ratio), worldUp == Vector3.zero ? Vector3.up : worldUp);
	}
}
