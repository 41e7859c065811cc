using System;
using UnityEngine;

[Serializable]
public class CARPROPERTIES
{
	/// <summary>
	/// The colours a car can be painted in, applied to each of its alternate materials.
	/// </summary>
	public Color[] carColors;
	public int[] alternateMaterialIndex;
}
