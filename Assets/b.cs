/*
 * DoneButton loads the scene named MAINMENU through Application.LoadLevel.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class b : MonoBehaviour
{
	public b()
	{
	}

	public virtual void DoneButton()
	{
		Application.LoadLevel("MAINMENU");
	}

	public virtual void Main()
	{
	}
}
