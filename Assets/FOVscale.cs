using UnityEngine;

public class FOVscale : MonoBehaviour
{
	public float factor = 0.01f; 
	public float minFactor = 0.0005f;
	public float maxFactor = 0.0007f;
	private RectTransform canvasRect;
	public NewCameraFollow mainCameraFollow;
	public float startFov;
	
	// Use this for initialization
	void Awake () 
	{
		canvasRect = this.gameObject.GetComponent<RectTransform>();
		// In the inspector startFov holds a raw field of view, which is turned into a scale here.
		startFov *= factor;
		canvasRect.localScale = new Vector3(startFov, startFov, startFov); 
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While the camera intro is changing the FOV, the canvas keeps its scale.
		if (!mainCameraFollow.introFOV)
		{
			startFov = Camera.main.fieldOfView;
			startFov *= factor;
			// Eases toward the target using unscaled time, so it still moves while the game is
			// paused.
			canvasRect.localScale = Vector3.Lerp(canvasRect.localScale, new Vector3(startFov, startFov, startFov), Time.unscaledDeltaTime * 2);
		}
	}
	
	//Se viene segnalato immediately = true allora ridimensiona subito la dimensione della canva in base all'impostazione
	public void SetOverscan(int overscanValue, bool immediately)
	{
		// An overscan value of -5..5 maps linearly from minFactor to maxFactor. A value of 0 gives
		// the midpoint, 0.0006.
		factor = minFactor + ((maxFactor - minFactor) * (overscanValue + 5)/10);
		if (immediately)
		{
			startFov = Camera.main.fieldOfView;
			startFov *= factor;
			canvasRect.localScale = new Vector3(startFov, startFov, startFov);
		}
	}
}
