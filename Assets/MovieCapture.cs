/*
 * Captures stills and frame sequences to the user's desktop from keyboard shortcuts. "c" saves one
 * supersampled screenshot with a running counter, "k" starts a coroutine that renders every listed
 * camera into a scaled render texture and saves a timestamped PNG, and "r" toggles recording of
 * one PNG per frame into a numbered take folder. Recording goes through a small state machine in
 * startRecoring so that the fixed capture frame rate and folder creation happen once per take. The
 * take number is kept in PlayerPrefs, so folders from earlier runs are not reused.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.ImageEffects;

[Serializable]
public class MovieCapture : MonoBehaviour {

		public int scaleFactor = 1;
		string folderName ="WoA_TRAILER";
		string realFolder = "";
		private int frameRate = 60;
		public bool recording = false;
		/// <summary>
		/// Recording state: 0 idle, 1 start requested this frame, 2 recording with the folder
		/// created; Update moves 0→1→2 and back to 0 when recording is switched off.
		/// </summary>
		int startRecoring = 0;
		int take =0;
		private int count =1;
		public Camera [] cameras;
	
	
 public void Awake() {
    DontDestroyOnLoad(transform.gameObject);
		// Restores the last take number so a new recording continues the numbering across
		// sessions.
		take = PlayerPrefs.GetInt("take",0);
} 


 public void Update()
	{
	
		if (Input.GetKeyDown("c")){
			string screenshotFilename;
			string current = System.Environment.GetFolderPath (Environment.SpecialFolder.Desktop) + "/";
			screenshotFilename = string.Format ("{0}/WoA"+count+".png", current);
			Application.CaptureScreenshot (screenshotFilename, scaleFactor);
			count++;
		}
		if (Input.GetKeyDown("r")){
				recording = !recording;
				if (recording){
					take=take+1;
					// Stored immediately because the folder path below is read back from
					// PlayerPrefs rather than from take.
					PlayerPrefs.SetInt("take",take);
				}
			
			}
		if (recording && startRecoring==0){
			startRecoring = 1;
		}
		if (recording == false && startRecoring ==2){
			startRecoring = 0;
			Time.captureFramerate = 0;
		}
		
		if (startRecoring == 1){
			// A non-zero captureFramerate makes game time advance exactly 1/60 s per rendered
			// frame regardless of how long saving takes, so the frame sequence plays back at real
			// speed; setting it to 0 on stop restores real time.
			Time.captureFramerate = frameRate;
			realFolder = System.Environment.GetFolderPath( Environment.SpecialFolder.Desktop) + "/"+folderName+PlayerPrefs.GetInt("take",0);
			System.IO.Directory.CreateDirectory(realFolder);
			startRecoring = 2;
		}
		
		if (recording){
			string screenshotFilename;
			// Frame number is zero-padded to four digits, e.g. frame 123 in take 3 gives "0123
			// shotWoA_take3.png" inside the take folder, so files sort in frame order.
			screenshotFilename = string.Format ("{0}/{1:D04} shotWoA"+"_take"+take.ToString()+".png", realFolder, Time.frameCount);
			Application.CaptureScreenshot (screenshotFilename);
		}
}
 
 public static string ScreenShotName(int width, int height) {
    return string.Format("{0}/WOAscreen_{1}x{2}_{3}.png", 
                         System.Environment.GetFolderPath( Environment.SpecialFolder.Desktop), 
                         width, height, 
                         System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
}

 public void LateUpdate() {
		if(Input.GetKeyDown("k"))
			StartCoroutine(SaveScreenshot());
	}
	
 public IEnumerator SaveScreenshot() {  
    Texture2D screenShot = null;
    // Output size is the screen size times scaleFactor, e.g. 1920x1080 with factor 2 gives
    // 3840x2160.
    int resWidth = Screen.width*scaleFactor; 
    int resHeight = Screen.height*scaleFactor;

    // We should only read the screen buffer after rendering is complete
    yield return new WaitForEndOfFrame();
    
    // Create a render texture that matches the desired final screenshot resolution
    RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
    
    // Render the camera's view into the render texture.
    RenderTexture.active = rt;
    
    // All cameras draw into the same render texture, and each pass reads it into a fresh texture,
    // so the texture kept after the loop holds the result after every camera has rendered.
    for (var c = 0; c < cameras.Length; c++){
      cameras[c].targetTexture=rt;
      if (screenShot != null) Destroy(screenShot);
      screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
      cameras[c].Render();
      screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
      cameras[c].targetTexture=null;
      }
    
    RenderTexture.active = null;
    Destroy(rt);
    
    // Encode texture into PNG
    byte[] bytes = screenShot.EncodeToPNG();
    
    // Write to a file on the desktop
    string filename = ScreenShotName(resWidth, resHeight);
    File.WriteAllBytes(filename, bytes);
    Destroy(screenShot);
    
    Debug.Log(string.Format("Took screenshot to: {0}", filename));   
  }

 public void Main () {
 }

}
