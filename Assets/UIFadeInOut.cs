/*
 * Moves a UI Graphic's alpha every frame by fadeSpeed per second in the sign of fadeDir; FadeIn
 * jumps to opaque and lowers alpha from there, FadeOut jumps to transparent and raises it.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class UIFadeInOut: MonoBehaviour{
    
    public float fadeSpeed = 0.3f;
    public float alpha = 1.0f;
    private int fadeDir = -1;
    private Graphic graphic;
    public virtual void Start(){
        graphic = (Graphic)GetComponent(typeof(Graphic));
    }
    public virtual void Update(){
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // Checked before clamping, so a negative value disables the Graphic and a rise above
        // Epsilon enables it again.
        if(alpha < 0){
            if(graphic.enabled)
                graphic.enabled = false;
        }
        else if(alpha > Mathf.Epsilon){
            if(!graphic.enabled)
                graphic.enabled = true;
        }
        alpha = Mathf.Clamp01(alpha);  
        graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, alpha);
    }
    public virtual void FadeIn(){
        alpha = 1;
        if(graphic == null)
            graphic = (Graphic)GetComponent(typeof(Graphic));
        graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, alpha);
        fadeDir = -1;
        graphic.enabled = true;
    }
    public virtual void FadeOut(){
        alpha = 0;
        fadeDir = 1;
    }
}
