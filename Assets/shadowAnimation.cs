/*
 * Scrolls the detail texture of its UI Image material sideways, by an amount that follows the
 * car's current speed, and stops scrolling while time is frozen.
 */
using UnityEngine;

public class shadowAnimation : MonoBehaviour {
	public car car;
	public float animationSpeed = 1;
	public float currentOffset;
	public Material animMaterial;
	
	public virtual void Start () {
		animMaterial = GetComponent<UnityEngine.UI.Image>().material;
	}
	public virtual void Update () {
		if (Time.timeScale > 0) {
			currentOffset += car.currentSpeed * animationSpeed;
			animMaterial.SetTextureOffset("_DetailAlbedoMap", new Vector2(currentOffset,0.0f));
		}
	}

	public virtual void Main () {
	
	}
}
