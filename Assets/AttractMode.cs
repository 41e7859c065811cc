/// <summary>
/// Loops and starts playing the assigned movie texture when the component starts; movTexture must
/// be set beforehand.
/// </summary>
[System.Serializable]
public class AttractMode : UnityEngine.MonoBehaviour {
    public UnityEngine.MovieTexture movTexture;
    public AttractMode() {
    }
    public virtual void Start() {
        movTexture.loop = true;
        movTexture.Play();
    }
}
