/*
 * Draws an immediate-mode GUI for querying Wikipedia: a text field and locale button set the title
 * and language, two buttons request text through the WikiLoader singleton, and the callback
 * appends results to an on-screen log.
 */
using UnityEngine;

/*
 * Simple script to demonstrate how to request text from wiki
 */

public class example : MonoBehaviour {

	void Start () {
		GameObject.Find("LanleLiaManager").GetComponent<LanleLia.Save.SaveManager>().Load();
	}

	int locale_index = 0;
	string wiki_request_key = string.Empty;
	string[] locales = new string[]{"en","it","fr","es","de","ru"};
	string label_text = string.Empty;
	void OnGUI(){
		wiki_request_key = GUI.TextField(new Rect(10,10,150,20),wiki_request_key);
		if(GUI.Button(new Rect(160,10,40,20),locales[locale_index])){
			locale_index++;
			// Wraps around so the button cycles through all six locales.
			if(locale_index >= locales.Length){
				locale_index = 0;
			}
		}

		if(GUI.Button(new Rect(10,40,190,100),"load data")){
            // Ignores clicks while a request is pending, since the loader holds only one callback
            // at a time.
            if (!WikiLoader.instance.IsBusy)
            {
                label_text += "\n\nSearching for \"" + wiki_request_key + "\" in " + locales[locale_index] + " locale :\n\n";
                WikiLoader.instance.getWikiInfo(wiki_request_key, locales[locale_index], wikiInfoDelegate);
            }
		}

		if(GUI.Button(new Rect(10,150,190,100),"load first paragraph")){
			if(!WikiLoader.instance.IsBusy){
				label_text += "\n\nSearching for \"" + wiki_request_key + "\" in " + locales[locale_index] + " locale :\n\n";
				// A count of 1 keeps only the text before the first newline of the cleaned
				// extract.
				WikiLoader.instance.getWikiInfo(wiki_request_key,locales[locale_index],wikiInfoDelegate,1);
			}
		}

		if(GUI.Button(new Rect(10,660,190,100),"clear log")){
			label_text = string.Empty;
		}
		GUI.Label(new Rect(210,10,500,1000),label_text);
	}

	//request result
	void wikiInfoDelegate(string text,string url, string locale, string title){
        label_text += text;
		Debug.Log (text);
	}
}
