/*
 * Copies another CanvasRenderer's color onto this one every frame, keeping this renderer's own
 * alpha.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class UICopyColor: MonoBehaviour{
    
    public CanvasRenderer copyFrom;
    private CanvasRenderer canvasRenderer;
    public virtual void Start(){
        canvasRenderer = (CanvasRenderer)GetComponent(typeof(CanvasRenderer));
    }
    public virtual void Update(){
        float currentAlpha = canvasRenderer.GetAlpha();
        canvasRenderer.SetColor(copyFrom.GetColor());
        canvasRenderer.SetAlpha(currentAlpha);
    }
}
