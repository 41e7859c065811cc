using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class quadPlay : MonoBehaviour {
    public MovieTexture movTexture;

	// Use this for initialization
	void Start () {
        // Plays the renderer's texture; movTexture is not used. The cast throws if the material
        // does not hold a MovieTexture.
        MovieTexture movie = (MovieTexture)GetComponent<Renderer>().material.mainTexture;
        movie.loop = true;
        movie.Play();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
