/*
 * Spins its object about the Y axis at speed degrees per second.
 */
using UnityEngine;

public class rotateGFX : MonoBehaviour {
	public float speed = 100.0f;
	
	public virtual void Update () {
		transform.Rotate (0,Time.deltaTime*speed,0);		
	}

	public virtual void Main () {
	
	}
}
