/*
 * A component that stores a map position and scale; Main does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuBackgroundPosition : MonoBehaviour
{
	public Vector3 Map_Pos;

	public Vector3 Map_Scale;

	public virtual void Main()
	{
	}
}
