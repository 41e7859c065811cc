using UnityEngine;
using UnityEngine.UI;

public class FPScounter : MonoBehaviour {
	public int frameCount = 0;
	public float dt = 0.0f;
	public float fps = 0.0f;
	public float updateRate = 4.0f;  // 4 updates per sec.
	public Text fpsText;
	// Update is called once per frame
	void Update () 
	{
		frameCount++;
		dt += Time.deltaTime;
		// Averages over windows of about 0.25 s; each window starts from zero.
		if (dt > 1.0f/updateRate)
		{
			fps = frameCount / dt ;
			frameCount = 0;
			dt = 0.0f;
		}
		fpsText.text = fps.ToString("00.00");
	}
}
