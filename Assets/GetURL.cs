using System.Collections;
using UnityEngine;

/*
 * Requests a url with WWW and hands the finished request back
 */

public class GetURL : MonoBehaviour {

	//www - the finished request, also when it failed
	//url - the original request url when one was given, else the requested one
	//title - request title
	public delegate void GetUrlDelegate(WWW www, string url, string title);

	public void getURL(string url, GetUrlDelegate urlDelegate, string originalUrl, string title){
		StartCoroutine(loadURL(url, urlDelegate, originalUrl, title));
	}

	IEnumerator loadURL(string url, GetUrlDelegate urlDelegate, string originalUrl, string title){
		WWW www = new WWW(url);
		yield return www;
		if(!string.IsNullOrEmpty(www.error))
			Debug.LogError("GetURL " + url + " failed: " + www.error);
		urlDelegate(www, string.IsNullOrEmpty(originalUrl) ? url : originalUrl, title);
	}
}
