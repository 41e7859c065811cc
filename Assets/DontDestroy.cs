/*
 * Keeps this GameObject alive when new scenes load.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour
{
	public virtual void Awake()
	{
		DontDestroyOnLoad(this.gameObject);

	}

	public virtual void Main()
	{
	}

}
