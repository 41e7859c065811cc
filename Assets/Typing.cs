/*
 * Reveals the text one letter at a time from game start, showing the same growing prefix on both
 * text meshes every frame.
 */
using UnityEngine;

public class Typing : MonoBehaviour {

    [TextAreaAttribute(3, 10)]
    public string text;

    public TextMesh tm1, tm2;
    public float speed = 0.5f;

    // Use this for initialization
    void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        // At speed 0.5, four seconds reveal two letters; the cap below keeps Substring within the
        // text.
        int letterCount = (int)(Time.time * speed);
        if (letterCount > text.Length)
            letterCount = text.Length;

        string shownText = text.Substring(0, letterCount);

        tm1.text = shownText;
        tm2.text = shownText;
    }
}
